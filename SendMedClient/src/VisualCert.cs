/*
 * Holds certificate details as plain public string fields, grouped into certificate status, the
 * issuing medico, date range and diagnosis, patient identity and residence, and a delegate's name
 * and address.
 */
namespace SendMedClient
{
    /// <summary>
    /// Summary description for VisualCert.
    /// </summary>
    public class VisualCert
    {
        /// <summary>
        /// Every field starts as string.Empty, so an unset value reads as empty rather than null.
        /// No parsing or validation happens here, so dates and flags such as Annullato keep
        /// whatever text the caller assigns.
        /// </summary>
        public string NumCertificato = string.Empty;
        public string Luogo = string.Empty;
        public string Data = string.Empty;
        public string Annullato = string.Empty;
        public string Rettificato = string.Empty;
        public string CognomeMedico = string.Empty;
        public string NomeMedico = string.Empty;
        public string CfMedico = string.Empty;
        public string IscrizioneOrdineMedico = string.Empty;
        public string ProvAlbo = string.Empty;
        public string Regione = string.Empty;
        public string ASLAppartenzaMedico = string.Empty;
        public string DataAmmalatoStart = string.Empty;
        public string DataAmmalatoEnd = string.Empty;
        public string Trattamento = string.Empty;
        public string Ramo = string.Empty;
        public string Sezione = string.Empty;
        public string Patologia = string.Empty;
        public string CodiceNosologico = string.Empty;
        public string DescrPatologia = string.Empty;
        public string Cognome = string.Empty;
        public string Nome = string.Empty;
        public string Sesso = string.Empty;
        public string TipoVisita = string.Empty;
        public string CF = string.Empty;
        public string DataNascita = string.Empty;
        public string LuogoNascita = string.Empty;
        public string PvNascita = string.Empty;
        public string TesseraSanitaria = string.Empty;
        public string AslAppartenenza = string.Empty;
        public string ViaResidenza = string.Empty;
        public string NumResidenza = string.Empty;
        public string ProvResidenza = string.Empty;
        public string ComuneResidenza = string.Empty;
        public string CAP = string.Empty;
        /// <summary>
        /// The Delegato fields repeat the name-and-address layout of the residence fields, but hold
        /// a second person's data.
        /// </summary>
        public string NomeDelegato = string.Empty;
        public string CognomeDelegato = string.Empty;
        public string ViaDelegato = string.Empty;
        public string NumDelegato = string.Empty;
        public string ProvDelegato = string.Empty;
        public string ComuneDelegato = string.Empty;
        public string CAPDelegato = string.Empty;        
    }
}
