/*
 * Holds the data of a civil-invalidity certificate: the patient and doctor fields shared through
 * BaseCertificato, plus anamnesis, findings, diagnosis, therapy, further pathology, ICD9 code
 * entries and request types. Each override simply reads or writes an inherited field, so a value
 * set through a BaseCertificato reference or through this type ends up in the same storage. The
 * constructor gives both lists empty instances and sets the unique code to "0", so a new
 * certificate can be filled in without null checks on the lists.
 */
using System.Collections.Generic;
using BaseType;
namespace DataType
{
    ///<summary>    
    ///Struttura dati che ospita tutte le informazioni relative al certificato dell'invalidita civile
    ///</summary>
    public class CertificatoInvalidiCivili : BaseCertificato
    {
        

        /// <summary>
        /// Chains to the base constructor first, so base-class initialisation has already run when
        /// the lists and the code below are set.
        /// </summary>
        public CertificatoInvalidiCivili() : base()
        {
            // Both lists start empty rather than null, so callers can Add entries straight away;
            // the setters further down can still replace them with any list, or with null.
            listaCodici = new List<CodiceICD9>();
            this.listaTipoDomanda = new List<string>();
            // Defaults the unique code to the string "0" rather than leaving it null;
            // CertificatoMalati uses the same default.
            this.codiceUnivoco = "0";
  
        }

        #region Proprietà Certificato

        /// <summary>
        /// Every override in this region reads or writes the matching inherited field of
        /// BaseCertificato with no validation or conversion, so any string, including null, is
        /// stored exactly as given.
        /// </summary>
        public override string TipoCertificato
        {
            get { return tipoCertificato; }
            set { tipoCertificato = value; }
        }

        public override string NumeroCertificato
        {
            get { return numeroCertificato; }
            set { numeroCertificato = value; }
        }

        public override string DataCertificato
        {
            get { return dataCertificato; }
            set { dataCertificato = value; }
        }

        public override string LuogoCertificato
        {
            get { return luogoCertificato; }
            set { luogoCertificato = value; }
        }

        public override string NomePaziente
        {
            get { return nomePaziente; }
            set { nomePaziente = value; }
        }

        public override string CognomePaziente
        {
            get { return cognomePaziente; }
            set { cognomePaziente = value; }
        }

        public override string CfPaziente
        {
            get { return cfPaziente; }
            set { cfPaziente = value; }
        }

        public override string LuogoNascitaPaziente
        {
            get { return luogoNascitaPaziente; }
            set { luogoNascitaPaziente = value; }
        }

        public override string DataNascitaPaziente
        {
            get { return dataNascitaPaziente; }
            set { dataNascitaPaziente = value; }
        }

        public override string ProvinciaNascitaPaziente
        {
            get { return provinciaNascitaPaziente; }
            set { provinciaNascitaPaziente = value; }
        }

        public override string SessoPaziente
        {
            get { return sessoPaziente; }
            set { sessoPaziente = value; }
        }

        public override string TesseraSanitariaPaziente
        {
            get { return tesseraSanitariaPaziente; }
            set { tesseraSanitariaPaziente = value; }
        }

        public override string AslAppartenenzaPaziente
        {
            get { return aslAppartenenzaPaziente; }
            set { aslAppartenenzaPaziente = value; }
        }


        public override string NomeMedico
        {
            get { return nomeMedico; }
            set { nomeMedico = value; }
        }

        public override string CognomeMedico
        {
            get { return cognomeMedico; }
            set { cognomeMedico = value; }
        }

        public override string NumeroIscrizioneOrdineMedico
        {
            get { return numeroIscrizioneOrdineMedico; }
            set { numeroIscrizioneOrdineMedico = value; }
        }

        public override string CfMedico
        {
            get { return cfMedico; }
            set { cfMedico = value; }
        }

        public override string ProvinciaAlbo
        {
            get { return provinciaAlbo; }
            set { provinciaAlbo = value; }
        }

        public override string SpecializzazioneMedico
        {
            get { return specializzazioneMedico; }
            set { specializzazioneMedico = value; }
        }
        #endregion

        #region Proprietà InvalidiCivili
        /// <summary>
        /// Only this field is initialised by the constructor; the other string fields in this
        /// region stay null until assigned.
        /// </summary>
        private string codiceUnivoco;
        public string CodiceUnivoco
        {
            get { return codiceUnivoco; }
            set { codiceUnivoco = value; }
        }

        private string anamnesi;
        public string Anamnesi
        {
            get { return anamnesi; }
            set { anamnesi = value; }
        }

        private string obiettivita;
        public string Obiettivita
        {
            get { return obiettivita; }
            set { obiettivita = value; }
        }

        private string diagnosi;
        public string Diagnosi
        {
            get { return diagnosi; }
            set { diagnosi = value; }
        }

        private List<DataType.CodiceICD9> listaCodici;
        /// <summary>
        /// Returns the live list, not a copy, so entries a caller adds or removes change this
        /// certificate directly.
        /// </summary>
        public List<DataType.CodiceICD9> ListaCodici
        {
            get {
                return listaCodici;
            }

            set {
                listaCodici = value;
            }
        }

        private List<string> listaTipoDomanda;
        /// <summary>
        /// Like ListaCodici, this hands out the list itself, and assigning a new list replaces the
        /// one the constructor created.
        /// </summary>
        public List<string> ListaTipoDomanda
        {
            get {
                return listaTipoDomanda; 
            }
            set {
                listaTipoDomanda = value; 
            }
        }

        private string ulteriorePatologia;
        public string UlteriorePatologia
        {
            get { return ulteriorePatologia; }
            set { ulteriorePatologia = value; }
        }

        private string terapia;
        public string Terapia
        {
            get { return terapia; }
            set { terapia = value; }
        }

        /// <summary>
        /// Kept as plain text; neither the getter nor the setter checks its length or characters.
        /// </summary>
        private string codiciBool; //stringa di 7 caratteri (0,1) indica se il codice è selezionato
        public string CodiciBool
        {
            get { return codiciBool; }
            set { codiciBool = value; }
        }


        #endregion
    }
}
