/*
 * Holds the data of a sickness certificate: the patient and doctor fields shared through
 * BaseCertificato, plus residence address, start and end date strings, treatment, visit type, code
 * and pathology description, doctor id, region and ASL, a delegate's name and address, and the
 * Annullato and Rettificato markers. The base overrides pass straight through to inherited fields,
 * while each certificate-specific property wraps one private string declared at the top of the
 * class. Every value, dates included, is a string, so any parsing or formatting is left to the
 * code that reads it. Only the unique code has a default ("0").
 */
using BaseType;

namespace DataType
{
    /// <summary>
    /// Struttura dati che ospita tutte le informazioni relative al certificato di malattia
    /// </summary>	
    public class CertificatoMalati : BaseCertificato
    {
        /// <summary>
        /// Backing fields for the properties declared after the base region; each is read and
        /// written by exactly one property, with no checks in between.
        /// </summary>
        private string codiceUnivoco;
        private string viaResidenza;
        private string numResidenza;
        private string comuneResidenza;
        private string cap;
        private string provResidenza;
        /// <summary>
        /// Start and end dates are separate strings; nothing here checks their format or that the
        /// end comes after the start.
        /// </summary>
        private string dataAmmalatoStart;
        private string dataAmmalatoEnd;
        private string trattamento;
        private string tipoVisita;
        private string codiceNosologico;
        private string descrPatologia;
        /// <summary>
        /// Data and Luogo are fields of their own, distinct from the inherited DataCertificato and
        /// LuogoCertificato, so setting one pair leaves the other unchanged.
        /// </summary>
        private string data;
        private string luogo;
        private string idMedico;
        private string regione;
        /// <summary>
        /// Stored apart from the inherited AslAppartenenzaPaziente; the two properties never share
        /// a value.
        /// </summary>
        private string aslAppartenzaMedico;
        /// <summary>
        /// The delegate fields mirror the residence fields above one for one (Via, Num, Comune,
        /// Cap, Prov), each as its own string.
        /// </summary>
        private string cognomeDelegato;
        private string nomeDelegato;
        private string viaDelegato;
        private string numDelegato;
        private string comuneDelegato;
        private string capDelegato;
        private string provDelegato;

        /// <summary>
        /// Annullato and Rettificato are strings, not booleans, so the stored value is whatever
        /// text the caller sets, and null until then.
        /// </summary>
        private string annullato;
        private string rettificato;


        /// <summary>
        /// The base constructor runs first; only the unique code is then initialised, and every
        /// other field declared in this class stays null.
        /// </summary>
        public CertificatoMalati()
            : base()
        {
            this.codiceUnivoco = "0";
        }

        #region Proprietà BaseCertificato

        /// <summary>
        /// Overrides in this region only forward to inherited fields, so reading one through a
        /// BaseCertificato reference returns the same value set here.
        /// </summary>
        public override string TipoCertificato
        {
            get { return tipoCertificato; }
            set { tipoCertificato = value; }
        }

        public override string NumeroCertificato
        {
            get { return numeroCertificato; }
            set{ numeroCertificato = value;}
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

        /// <summary>
        /// Starts as "0" from the constructor and can be overwritten with any string, including
        /// null.
        /// </summary>
        public string CodiceUnivoco
        {
            get { return codiceUnivoco; }
            set { codiceUnivoco = value; }
        }

        public string ViaResidenza
        {
            get { return viaResidenza; }
            set { viaResidenza = value; }
        }

        public string NumResidenza
        {
            get { return numResidenza; }
            set { numResidenza = value; }
        }

        public string ComuneResidenza
        {
            get { return comuneResidenza; }
            set { comuneResidenza = value; }
        }

        /// <summary>
        /// Because the value is a string, any leading zeros the caller supplies are kept as
        /// entered.
        /// </summary>
        public string Cap
        {
            get { return cap; }
            set { cap = value; }
        }

        public string ProvResidenza
        {
            get { return provResidenza; }
            set { provResidenza = value; }
        }

        public string DataAmmalatoStart
        {
            get { return dataAmmalatoStart; }
            set { dataAmmalatoStart = value; }
        }

        public string DataAmmalatoEnd
        {
            get { return dataAmmalatoEnd; }
            set { dataAmmalatoEnd = value; }
        }

        public string Trattamento
        {
            get { return trattamento; }
            set { trattamento = value; }
        }

        /// <summary>
        /// TipoVisita and CodiceNosologico are free strings; no list of allowed values is enforced
        /// here.
        /// </summary>
        public string TipoVisita
        {
            get { return tipoVisita; }
            set { tipoVisita = value; }
        }
        public string CodiceNosologico
        {
            get { return codiceNosologico; }
            set { codiceNosologico = value; }
        }
        public string DescrPatologia
        {
            get { return descrPatologia; }
            set { descrPatologia = value; }
        }
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        public string Luogo
        {
            get { return luogo; }
            set { luogo = value; }
        }

        /// <summary>
        /// IdMedico is separate from the inherited CfMedico and NumeroIscrizioneOrdineMedico; this
        /// class neither links nor derives one from the others.
        /// </summary>
        public string IdMedico
        {
            get { return idMedico; }
            set { idMedico = value; }
        }
        public string Regione
        {
            get { return regione; }
            set { regione = value; }
        }
        public string AslAppartenzaMedico
        {
            get { return aslAppartenzaMedico; }
            set { aslAppartenzaMedico = value; }
        }
        public string CognomeDelegato
        {
            get { return cognomeDelegato; }
            set { cognomeDelegato = value; }
        }
        public string NomeDelegato
        {
            get { return nomeDelegato; }
            set { nomeDelegato = value; }
        }
        public string ViaDelegato
        {
            get { return viaDelegato; }
            set { viaDelegato = value; }
        }

        public string NumDelegato
        {
            get { return numDelegato; }
            set { numDelegato = value; }
        }

        public string ComuneDelegato
        {
            get { return comuneDelegato; }
            set { comuneDelegato = value; }
        }

        public string CapDelegato
        {
            get { return capDelegato; }
            set { capDelegato = value; }
        }

        public string ProvDelegato
        {
            get { return provDelegato; }
            set { provDelegato = value; }
        }

        /// <summary>
        /// Returns the raw string; deciding which values count as cancelled is left to the callers.
        /// </summary>
        public string Annullato
        {
            get { return annullato; }
            set { annullato = value; }
        }

        public string Rettificato
        {
            get { return rettificato; }
            set { rettificato = value; }
        }
    }
}
