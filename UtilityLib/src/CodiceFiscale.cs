/*
 * Checks and builds a 16-character code from a person's data. GetCodiceFiscale joins a
 * three-letter surname part, a three-letter name part, a two-digit year, a month letter, a
 * two-digit day (plus 40 when not male), a place code and a check character. CheckCodiceFiscale
 * checks letters and digits position by position and compares the last character with one
 * recomputed by CarattereControllo. Place names, both from comuni.csv and from callers, pass
 * through Lettere, so any spelling reduces to the same key. The place table is shared by all
 * instances and loaded once under a lock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UtilityLib
{
    /// <summary>
    /// Checks and builds the Italian codice fiscale. Place codes (codice catastale) come from
    /// comuni.csv ("NOME;CODICE" per line) next to the program, read on first use.
    /// </summary>
    public class CodiceFiscale
    {
        /// <summary>
        /// Month letter, indexed by Month - 1, so March gives Mesi[2] = 'C'.
        /// </summary>
        private const string Mesi = "ABCDEHLMPRST";
        /// <summary>
        /// Letters accepted in place of a digit at a numeric position.
        /// </summary>
        private const string Omocodia = "LMNPQRSTUV";
        // Values of 0-9 and A-Z in odd (1st, 3rd, ...) positions for the check character.
        private static readonly int[] Dispari = { 1, 0, 5, 7, 9, 13, 15, 17, 19, 21, 2, 4, 18, 20, 11, 3, 6, 8, 12, 14, 16, 10, 22, 25, 24, 23 };
        /// <summary>
        /// Zero-based indices holding digits: year 6-7, day 9-10 and the last three characters
        /// 12-14 of the place code.
        /// </summary>
        private static readonly int[] PosizioniNumeriche = { 6, 7, 9, 10, 12, 13, 14 };
        /// <summary>
        /// Stays null if reading the file throws, so the next lookup tries the file again.
        /// </summary>
        private static Dictionary<string, string> comuni = null;
        private static readonly object lockComuni = new object();

        public CodiceFiscale()
        {
        }

        /// <summary>Form (16 chars, omocodia allowed) and check character. False on bad input.</summary>
        public bool CheckCodiceFiscale(string cf)
        {
            if (cf == null || cf.Length != 16)
                return false;
            cf = cf.ToUpperInvariant();
            // Only the first 15 characters are checked here; index 15 is the check character
            // compared below.
            for (int i = 0; i < 15; i++)
            {
                char c = cf[i];
                if (Array.IndexOf(PosizioniNumeriche, i) >= 0)
                {
                    if (!(c >= '0' && c <= '9') && Omocodia.IndexOf(c) < 0)
                        return false;
                }
                else if (c < 'A' || c > 'Z')
                    return false;
            }
            return cf[15] == CarattereControllo(cf.Substring(0, 15));
        }

        /// <summary>The full code from the person's data; "" if the place is unknown.</summary>
        public string GetCodiceFiscale(string nome, string cognome, bool maschio, DateTime nascita, string luogoNascita)
        {
            try
            {
                string comune = GetCodiceLuogo(luogoNascita);
                if (comune.Length == 0)
                    return "";
                // Example: a woman born 5 March 1985 gives "85", Mesi[2] = 'C' and day 5 + 40 =
                // "45".
                string cf = ParteCognome(Lettere(cognome)) + ParteNome(Lettere(nome))
                            + (nascita.Year % 100).ToString("00") + Mesi[nascita.Month - 1]
                            + (nascita.Day + (maschio ? 0 : 40)).ToString("00") + comune;
                return cf + CarattereControllo(cf);
            }
            catch (Exception)
            {
                // Also reached when comuni.csv cannot be read.
                return "";
            }
        }

        /// <summary>
        /// Codice catastale of a place given in ConvertCity form ("FORLI''", "SANT''AGATA ...");
        /// "" if empty or unknown.
        /// </summary>
        public string GetCharComune(string comune)
        {
            try
            {
                return GetCodiceLuogo(comune);
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static string GetCodiceLuogo(string luogo)
        {
            // An empty or letterless name gives an empty key and returns "" before the file is
            // read.
            string chiave = Lettere(luogo);
            if (chiave.Length == 0)
                return "";
            string codice;
            return Comuni().TryGetValue(chiave, out codice) ? codice : "";
        }

        private static Dictionary<string, string> Comuni()
        {
            lock (lockComuni)
            {
                if (comuni == null)
                {
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "comuni.csv");
                    foreach (string riga in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        string[] campi = riga.Split(';');
                        // Lines without exactly one ';' are skipped; a repeated name keeps the
                        // code from the later line.
                        if (campi.Length == 2)
                            d[Lettere(campi[0])] = campi[1].Trim().ToUpperInvariant();
                    }
                    // Published only after the whole file is read, so a failed read leaves no
                    // partial table.
                    comuni = d;
                }
                return comuni;
            }
        }

        /// <summary>
        /// Upper-case letters A-Z only: accents are dropped and spaces, apostrophes and the
        /// doubled apostrophes of ConvertCity are removed, so both spellings give the same key.
        /// </summary>
        private static string Lettere(string s)
        {
            StringBuilder sb = new StringBuilder();
            if (s == null)
                return "";
            // FormD splits an accented letter into its base letter and a combining mark; the mark
            // falls outside A-Z and is dropped, so "È" becomes "E".
            foreach (char c in s.ToUpperInvariant().Normalize(NormalizationForm.FormD))
            {
                if (c >= 'A' && c <= 'Z')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private static string Consonanti(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
                if ("AEIOU".IndexOf(c) < 0)
                    sb.Append(c);
            return sb.ToString();
        }

        private static string Vocali(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
                if ("AEIOU".IndexOf(c) >= 0)
                    sb.Append(c);
            return sb.ToString();
        }

        private static string ParteCognome(string cognome)
        {
            // "ROSSI" gives consonants "RSS"; a short surname such as "RE" gives "R" + "E" + "X" =
            // "REX".
            return (Consonanti(cognome) + Vocali(cognome) + "XXX").Substring(0, 3);
        }

        private static string ParteNome(string nome)
        {
            string cons = Consonanti(nome);
            // With four or more consonants the second is skipped; "MARIO" has only "MR", so vowels
            // fill in to "MRA".
            if (cons.Length >= 4)
                return "" + cons[0] + cons[2] + cons[3];
            return (cons + Vocali(nome) + "XXX").Substring(0, 3);
        }

        private static char CarattereControllo(string cf15)
        {
            int somma = 0;
            for (int i = 0; i < 15; i++)
            {
                char c = cf15[i];
                // Digits and letters both map to 0-25; even indices, the odd positions, go through
                // Dispari, odd indices add the value itself, and the sum modulo 26 picks the
                // letter.
                int v = (c >= '0' && c <= '9') ? c - '0' : c - 'A';
                somma += (i % 2 == 0) ? Dispari[v] : v;
            }
            return (char)('A' + somma % 26);
        }
    }
}
