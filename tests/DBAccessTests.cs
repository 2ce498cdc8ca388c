/*
 * Exercises DBAccess and Logger on a SQLite file that is rebuilt for each test. The constructor
 * deletes dbMed.mdb, replays dbMed.sql through the sqlite3 command-line tool, sets an Italian
 * culture and calls DBAccess.InitDB, so every test starts from the same tables. The certificate
 * tests insert through DBAccess, read values back by position from LoadCertificato or by column
 * from LoadDati and LoadDatiMalattia, and then step through outcome, reset and delete in order.
 * The Sqlite helper runs single statements for setup and checks, and CertificatiTests uses it too.
 * The Logger tests run inside a second AppDomain whose configuration turns database logging on.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using DataType;
using UtilityLib;
using Xunit;

namespace SendMedClient.Tests
{
    // DBAccess and Logger on dbMed.mdb (App.config: DBServer and DBLog), made afresh from
    // dbMed.sql for every test.
    public class DBAccessTests
    {
        /// <summary>
        /// The doctor's tax code under which every certificate in these tests is filed.
        /// </summary>
        private const string CfMedico = "BNCLCU70A01F205X";

        public DBAccessTests()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The old file is removed first so that .read builds the tables on an empty database.
            // -bail makes sqlite3 stop at the first failing statement.
            File.Delete(Path.Combine(dir, "dbMed.mdb"));
            ProcessStartInfo sqlite = new ProcessStartInfo("sqlite3", "-bail dbMed.mdb \".read dbMed.sql\"");
            sqlite.WorkingDirectory = dir;
            sqlite.UseShellExecute = false;
            // WaitForExit ensures the database is fully written before InitDB and the tests open
            // it.
            Process.Start(sqlite).WaitForExit();
            // The date typed in the form is Italian (dd/MM/yyyy).
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            DBAccess.InitDB();
        }

        [Fact]
        public void OpenConnDB_OpensTheFile()
        {
            Assert.True(DBAccess.OpenConnDB());
            DBAccess.CloseConnDB();
        }

        [Fact]
        public void Medico_InsertUpdate_FoundByGetPPMedico()
        {
            Assert.False(DBAccess.EsisteMedico());
            // The return value 1 is the number of rows written.
            Assert.Equal(1, DBAccess.InsertMedico("LUCA", "BIANCHI", CfMedico, "4567", "MI", "pp1", "MILANO", "01/01/1970", "MI", "M", "030", "030321"));
            Assert.True(DBAccess.EsisteMedico());
            Assert.Equal("pp1", DBAccess.SelectMedico().Rows[0]["PP"]);

            Assert.Equal(1, DBAccess.UpdateMedico("LUCA", "BIANCHI", CfMedico, "4567", "MI", "pp2", "MILANO", "01/01/1970", "MI", "M", "030", "030325"));

            DataRow medico = DBAccess.GetPPMedico(CfMedico).Rows[0];
            Assert.Equal("pp2", medico["PP"]);
            Assert.Equal("030325", medico["ASLAppartenenza"]);
            // An unknown tax code gives an empty table, not an exception.
            Assert.Equal(0, DBAccess.GetPPMedico("RSSMRA80A01H501U").Rows.Count);
        }

        [Fact]
        public void CertificatoInvalidi_InsertUpdateLoadListEsitoDelete()
        {
            string id = InsertInvalidi();
            // The first insert into the fresh table gets id 1, which is returned as a string.
            Assert.Equal("1", id);
            DBAccess.UpdateCert(id, null, "ROSSI", "MARIO", "M", "RSSMRA80A01H501U", "01/01/1980", "ROMA", "RM", "80380", "120201",
                "anamnesi", "obiettivita", "diagnosi", "terapia", "250.00;;;;;", "C1;", "FR1;", "ROMA", "14/12/2025",
                "BIANCHI", "LUCA", "4567", CfMedico, true, "ulteriore", "MI");

            // LoadCertificato returns an ArrayList in column order. Index 18 holds the date passed
            // to UpdateCert, not the one from the insert, parsed as a DateTime under it-IT, so the
            // update took effect. Index 14 holds the semicolon-separated string and index 23 the
            // extra text.
            ArrayList cert = DBAccess.LoadCertificato(CfMedico, id, TipoCertificato.Invalidi);
            Assert.Equal(new DateTime(2025, 12, 14), (DateTime)cert[18]);
            Assert.Equal("250.00;;;;;", cert[14]);
            Assert.Equal("ulteriore", cert[23]);
            Assert.False(DBAccess.CertUpdateble(id, false, TipoCertificato.Invalidi));
            Assert.Equal(1, DBAccess.LoadDati(CfMedico).Rows.Count);

            // UpdateEsito returns "1" on success. After that, VerifyCertUpdate sees the
            // certificate as sent, and ResetEsitoCertificato clears the number back to DBNull.
            Assert.Equal("1", DBAccess.UpdateEsito(id, "123456", "OK", TipoCertificato.Invalidi));
            Assert.True(DBAccess.VerifyCertUpdate(id, "TABCERTIFICATI"));
            Assert.Equal(1, DBAccess.ResetEsitoCertificato(id, CfMedico, true, TipoCertificato.Invalidi));
            Assert.Equal(DBNull.Value, DBAccess.LoadDati(CfMedico).Rows[0]["numeroCertificato"]);

            // ExistCertificato returns the id while the row exists and an empty string once it has
            // been deleted.
            Assert.Equal(id, DBAccess.ExistCertificato(id, TipoCertificato.Invalidi));
            Assert.Equal(1, DBAccess.DeleteCertificato(CfMedico, id, TipoCertificato.Invalidi));
            Assert.Equal("", DBAccess.ExistCertificato(id, TipoCertificato.Invalidi));
        }

        [Fact]
        public void CertificatoMalattia_InsertUpdateLoadListEsitoAnnullaDelete()
        {
            VisualCert cert = new VisualCert();
            cert.Cognome = "ROSSI"; cert.Nome = "MARIO"; cert.CF = "RSSMRA80A01H501U"; cert.DataNascita = "01/01/1980";
            cert.CfMedico = CfMedico; cert.IscrizioneOrdineMedico = "4567"; cert.Data = "14/12/2025";
            cert.CodiceNosologico = "487.1"; cert.DescrPatologia = "INFLUENZA"; cert.ComuneResidenza = "FORLI'"; cert.CAP = "47121";
            // Only some VisualCert properties are set; the insert takes the others as they are on
            // a new object.
            string id = DBAccess.InsertDatiMalattia(cert);
            Assert.Equal("1", id);
            cert.CAP = "47122";
            DBAccess.UpdateCertMalattia(cert, true, id);

            ArrayList dati = DBAccess.LoadCertificato(CfMedico, id, TipoCertificato.Malattia);
            // Index 27 holds the CAP, now 47122 instead of the 47121 that was inserted, so
            // UpdateCertMalattia with true overwrote the row. Index 41 is still false before any
            // outcome.
            Assert.Equal("47122", dati[27]);
            Assert.Equal(false, dati[41]);
            Assert.Equal(1, DBAccess.LoadDatiMalattia(CfMedico).Rows.Count);

            // A numbered Invalidi certificate with the same progrCertificato doesn't hold back the Malattia result.
            Assert.Equal("1", DBAccess.UpdateEsito(InsertInvalidi(), "111111", "OK", TipoCertificato.Invalidi));
            Assert.Equal("1", DBAccess.UpdateEsito(id, "654321", "OK", TipoCertificato.Malattia));
            // The Annullato column is read back through ToString and Boolean.Parse.
            Assert.Equal("1", DBAccess.UpdateAnnullability(id, true));
            DataRow riga = DBAccess.LoadDatiMalattia(CfMedico).Rows[0];
            Assert.Equal("654321", riga["numeroCertificato"]);
            Assert.True(Boolean.Parse(riga["Annullato"].ToString()));

            // A second certificate, unsent, is deleted; the sent one stays.
            string nuovo = DBAccess.InsertDatiMalattia(cert);
            Assert.Equal(1, DBAccess.DeleteCertificato(CfMedico, nuovo, TipoCertificato.Malattia));
            Assert.Equal(1, DBAccess.LoadDatiMalattia(CfMedico).Rows.Count);
        }

        [Fact]
        public void Select_LookupsReturnTheirRows()
        {
            // Only the region count is exact; the other lookups only need to be non-trivially
            // filled by dbMed.sql.
            Assert.True(DBAccess.SelectAsl().Rows.Count > 2);
            Assert.True(DBAccess.SelectCodiciCertificato().Rows.Count > 2);
            Assert.Equal(21, DBAccess.SelectRegione().Rows.Count);
            Assert.Equal("120201", DBAccess.SelectCodiciASL("120").Rows[0]["CODICE IDENTIFICATIVO AZIENDA"]);
            // Names with an apostrophe are passed with it doubled, as it would be written in an
            // SQL literal.
            Assert.Equal(2, DBAccess.SelectCAPSpecifico("FORLI''").Rows.Count);
            Assert.Equal("98076", DBAccess.SelectCAPSpecifico("SANT''AGATA DI MILITELLO").Rows[0]["CAP"]);

            DataTable rami = DBAccess.SelectRamo();
            Assert.True(rami.Rows.Count > 2);
            // Ramo row 2 and patologia row 1 are also the choices that the form tests make, so a
            // change in the lookup data affects both.
            string ramo = rami.Rows[2]["RAMO"].ToString();
            DataTable patologie = DBAccess.SelectPatologia(ramo, "");
            Assert.True(patologie.Rows.Count > 2);
            string patologia = patologie.Rows[1]["PATOLOGIE"].ToString();
            string codice = DBAccess.SelectCodiceCompleto(patologia).Rows[0][0].ToString();
            // Round trip: the full code leads back to the same patologia through
            // SelectValuesFromICD9, and SelectICD9 for the ramo and patologia returns that code
            // first.
            Assert.Equal(patologia, DBAccess.SelectValuesFromICD9(codice).Rows[0]["PATOLOGIE"]);
            Assert.True(DBAccess.SelectSezione(ramo).Rows.Count > 1);
            Assert.Equal(codice, DBAccess.SelectICD9(ramo, "", patologia).Rows[0]["CODICE"]);
        }

        [Fact]
        public void Logger_LogDatabase_WritesLogRow()
        {
            // The log row is written in a separate domain and read back through sqlite3, where
            // DATA is stored as yyyy-MM-dd HH:mm:ss text.
            InLogDatabaseDomain(LogInDatabase);

            string riga = Sqlite("SELECT DATA || '|' || SOURCE || '|' || DESCRIZIONE FROM LOG");
            Assert.Equal("2025-12-14 10:30:00|Main.Test|voce nel database", riga);
        }

        [Fact]
        public void Logger_LogDatabase_WithoutConnection_Throws()
        {
            // Without a Logger instance the database write throws, and its message carries both
            // method prefixes in order.
            Assert.StartsWith("WriteLnDb: InsertLogDb: ", Assert.Throws<Exception>(() => InLogDatabaseDomain(LogWithoutConnection)).Message);
        }

        // Logger reads LOGDATABASE from the configuration: a domain of its own gets it true.
        private static void InLogDatabaseDomain(CrossAppDomainDelegate azione)
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            // The temporary configuration is a copy of the current one with only the LOGDATABASE
            // value switched. Replace matches the exact attribute text, so an entry written
            // differently stays false.
            setup.ConfigurationFile = Path.GetTempFileName();
            File.WriteAllText(setup.ConfigurationFile, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Replace("\"LOGDATABASE\" value=\"false\"", "\"LOGDATABASE\" value=\"true\""));
            // A new domain reads its own configuration and has its own static state, so its Logger
            // is independent of the one in this domain.
            AppDomain domain = AppDomain.CreateDomain("LogDatabase", null, setup);
            try
            {
                // DoCallBack takes a CrossAppDomainDelegate, which is why both actions are static
                // methods with no arguments.
                domain.DoCallBack(azione);
            }
            finally
            {
                // Unloading and deleting the file happen in finally, so a throwing action still
                // removes the domain and the temporary file.
                AppDomain.Unload(domain);
                File.Delete(setup.ConfigurationFile);
            }
        }

        private static void LogInDatabase()
        {
            // The constructor is called only for its effect; LogWithoutConnection shows that Log
            // throws without it.
            new Logger();
            Logger.Log(new LogEntry(new DateTime(2025, 12, 14, 10, 30, 0), "Main.Test", "voce nel database"));
        }

        // No Logger was constructed, so the LOG table has no connection.
        private static void LogWithoutConnection()
        {
            Logger.Log(new LogEntry(new DateTime(2025, 12, 14, 10, 30, 0), "Main.Test", "voce nel database"));
        }

        /// <summary>
        /// Shared Invalidi insert. The Malattia test also uses it to show that a numbered Invalidi
        /// row with the same progressive number does not affect the Malattia outcome.
        /// </summary>
        private static string InsertInvalidi()
        {
            return DBAccess.InsertDati(false, null, "ROSSI", "MARIO", "M", "RSSMRA80A01H501U", "01/01/1980", "ROMA", "RM", "80380", "120201",
                "anamnesi", "obiettivita", "diagnosi", "terapia", "250.00;;;;;", "C1;", "FR1;", "ROMA", "13/12/2025",
                "BIANCHI", "LUCA", "4567", CfMedico, "ulteriore", "MI");
        }

        /// <summary>
        /// The statement is wrapped in double quotes on the command line, so it must not contain
        /// double quotes itself. The output is trimmed, so a single value comes back without its
        /// newline.
        /// </summary>
        internal static string Sqlite(string sql)
        {
            ProcessStartInfo sqlite = new ProcessStartInfo("sqlite3", "dbMed.mdb \"" + sql + "\"");
            sqlite.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            sqlite.UseShellExecute = false;
            sqlite.RedirectStandardOutput = true;
            Process p = Process.Start(sqlite);
            // Standard output is read to the end before WaitForExit, so a full pipe cannot block
            // the child process.
            string output = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return output;
        }
    }
}
