/*
 * Provides the simplest BaseCertificato implementation: it adds no fields or methods of its own,
 * and each override only reads or writes the matching inherited field. Having no access modifier,
 * the class is internal, so only code in the same assembly can create it. With no constructor
 * declared, it gets the default parameterless one, which calls the base constructor, so no field
 * of its own is initialised.
 */
using BaseType;

namespace DataType
{
    ///<summary>    
    ///Struttura dati che ospita tutte le informazioni relative al certificato semplice
    ///</summary>
    class CertificatoSemplice : BaseCertificato
    {
        #region Properties

        /// <summary>
        /// Unlike the other two certificate classes, nothing here sets a unique code or creates
        /// lists, because this type declares no such members.
        /// </summary>
        public override string TipoCertificato
        {
            get { return tipoCertificato; }
            set { tipoCertificato = value; }
        }

        /// <summary>
        /// Values pass through unchanged; these accessors do no trimming, format checks or null
        /// handling.
        /// </summary>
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

        /// <summary>
        /// Patient fields are stored only in the base class, so reading them through a
        /// BaseCertificato reference returns exactly what was set here.
        /// </summary>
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


        /// <summary>
        /// The doctor fields follow the same pass-through pattern; this class neither requires nor
        /// defaults any of them.
        /// </summary>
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
    }
}
