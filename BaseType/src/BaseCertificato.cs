/*
 * Holds the data of a certificate as plain strings: the certificate itself, the patient and the
 * doctor. A subclass must implement every abstract property, and each one has a matching protected
 * field, differing only in the case of its first letter. The base class does not connect the two,
 * so the subclass decides whether a property reads and writes its field.
 */
namespace BaseType
{
	public abstract class BaseCertificato
	{
		#region campi protected
		/// <summary>
		/// Every field starts as an empty string rather than null, so a value that was never set
		/// reads back as "". Dates are kept as text and nothing here parses or checks them.
		/// </summary>
		protected string tipoCertificato=string.Empty;
		protected string numeroCertificato=string.Empty;
		protected string dataCertificato=string.Empty;
		protected string luogoCertificato=string.Empty;
		protected string nomePaziente=string.Empty;
		protected string cognomePaziente=string.Empty;
		protected string cfPaziente=string.Empty;
		protected string luogoNascitaPaziente=string.Empty;
		protected string dataNascitaPaziente=string.Empty;
		protected string provinciaNascitaPaziente=string.Empty;
		protected string sessoPaziente=string.Empty;
		protected string tesseraSanitariaPaziente=string.Empty;
		protected string aslAppartenenzaPaziente=string.Empty;
		protected string provinciaAlbo=string.Empty;
		protected string specializzazioneMedico=string.Empty;
		protected string nomeMedico=string.Empty;
		protected string cognomeMedico=string.Empty;
		protected string numeroIscrizioneOrdineMedico=string.Empty;
		protected string cfMedico=string.Empty;
		#endregion

		#region metodi abstract
		/// <summary>
		/// Summary description for Certificato
		/// </summary>
		public abstract string TipoCertificato {get;set;}
		public abstract string NumeroCertificato {get;set;}
		public abstract string DataCertificato {get;set;}
		public abstract string LuogoCertificato {get;set;}


		/// <summary>
		/// Patient identity and birth data, followed by the doctor's registration data.
		/// </summary>
		public abstract string NomePaziente {get;set;}
		public abstract string CognomePaziente {get;set;}
		public abstract string CfPaziente {get;set;}
		public abstract string LuogoNascitaPaziente {get;set;}
		public abstract string DataNascitaPaziente {get;set;}
		public abstract string ProvinciaNascitaPaziente {get;set;}
		public abstract string SessoPaziente {get;set;}
		public abstract string TesseraSanitariaPaziente {get;set;}
		public abstract string AslAppartenenzaPaziente {get;set;}
		public abstract string NomeMedico {get;set;}
		public abstract string CognomeMedico {get;set;}
		public abstract string NumeroIscrizioneOrdineMedico {get;set;}
		public abstract string CfMedico {get;set;}
		public abstract string ProvinciaAlbo {get;set;}
		public abstract string SpecializzazioneMedico {get;set;}
		#endregion
	} // fine class

} // fine namespace BaseType
