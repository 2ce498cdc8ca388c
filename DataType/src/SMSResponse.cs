/*
 * Holds one response record (caller id, fiscal code, certificate id, invalidity type, protocol,
 * outcome, error text and service names) and turns it into a single line of text. Two constructors
 * fill the same fields; only the second sets the service enum, so the first leaves it at SUBMIT.
 * ToString returns the preset Testo when there is one. Otherwise it builds a space-separated line
 * whose tail depends on whether Esito contains "OK" or "KO".
 */
using System;

namespace DataType
{

    public class SMSResponse
    {
        private short _richiestaAsincrona;
        private string _idChiamante;
        private string _codiceFiscale;
        private string _idCertificato;
        private string _tipologiaInvalidita;
        private string _protocolloCertificato;
        private string _esito;
        private string _descErrore;
        private string _servizioInps;

        /// <summary>
        /// Defaults to SUBMIT, and the nine-argument constructor leaves that value in place.
        /// </summary>
        private TipoServizio _servizio = TipoServizio.SUBMIT;
        /// <summary>
        /// Starts empty, not null, so ToString takes the field-by-field path until a caller sets
        /// Testo.
        /// </summary>
        private string _testo = string.Empty;

        /// <summary>
        /// Copies each argument into its field; servizioInps is the third argument, before
        /// codiceFiscale, so positional calls must follow that order.
        /// </summary>
        public SMSResponse(short richiestaAsynch,
                            string idChiamante,
                            string servizioInps,
                            string codiceFiscale,
                            string idCertificato,
                            string tipoInv,
                            string protocolloCert,
                            string esito,
                            string descErrore)
        {
            _richiestaAsincrona = richiestaAsynch;
            _servizioInps = servizioInps;
            _idChiamante = idChiamante;
            _codiceFiscale = codiceFiscale;
            _idCertificato = idCertificato;
            _tipologiaInvalidita = tipoInv;
            _protocolloCertificato = protocolloCert;
            _esito = esito;
            _descErrore = descErrore;
        }

        /// <summary>
        /// Same as the first constructor plus an explicit service, passed between protocolloCert
        /// and esito.
        /// </summary>
        public SMSResponse(short richiestaAsynch,
                    string idChiamante,
                    string servizioInps,
                    string codiceFiscale,
                    string idCertificato,
                    string tipoInv,
                    string protocolloCert,
                    TipoServizio servizio,
                    string esito,
                    string descErrore)
        {
            _richiestaAsincrona = richiestaAsynch;
            _servizioInps = servizioInps;
            _idChiamante = idChiamante;
            _codiceFiscale = codiceFiscale;
            _idCertificato = idCertificato;
            _tipologiaInvalidita = tipoInv;
            _protocolloCertificato = protocolloCert;
            _esito = esito;
            _descErrore = descErrore;
            _servizio = servizio;
        }


        /// <summary>
        /// Stored as a short; the class does not restrict it to particular values.
        /// </summary>
        public short RichiestaAsincrona
        {
            get
            {
                return this._richiestaAsincrona;
            }
            set
            {
                this._richiestaAsincrona = value;
            }
        }
        public string IdChiamante
        {
            get
            {
                return this._idChiamante;
            }
            set
            {
                this._idChiamante = value;
            }
        }
        public string CodiceFiscale
        {
            get
            {
                return this._codiceFiscale;
            }
            set
            {
                this._codiceFiscale = value;
            }
        }

        public string IdCertificato
        {
            get
            {
                return this._idCertificato;
            }
            set
            {
                this._idCertificato = value;
            }
        }
        public string TipologiaInvalidita
        {
            get
            {
                return this._tipologiaInvalidita;
            }
            set
            {
                this._tipologiaInvalidita = value;
            }
        }

        public string ProtocolloCertificato
        {
            get
            {
                return this._protocolloCertificato;
            }
            set
            {
                this._protocolloCertificato = value;
            }
        }
        public TipoServizio Servizio
        {
            get
            {
                return this._servizio;
            }
            set
            {
                this._servizio = value;
            }
        }
        public string Esito
        {
            get
            {
                return this._esito;
            }
            set
            {
                this._esito = value;
            }
        }
        public string DescErrore
        {
            get
            {
                return this._descErrore;
            }
            set
            {
                this._descErrore = value;
            }
        }

        public string ServizioInps
        {
            get
            {
                return this._servizioInps;
            }
            set
            {
                this._servizioInps = value;
            }
        }

        public string Testo
        {
            get
            {
                return this._testo;
            }
            set
            {
                this._testo = value;
            }
        }

        /// <summary>
        /// Example: with Testo empty, CodiceFiscale "A", IdCertificato "B", ServizioInps "C",
        /// Servizio ANNULL, Esito "OK", ProtocolloCertificato "P" and TipologiaInvalidita "T", the
        /// result is "A B C ANNULL OK P T", because the enum is written by its name.
        /// </summary>
        public override string ToString()
        {
            string ris = string.Empty;

            // A non-empty Testo takes precedence over every field; IsNullOrEmpty also treats a
            // null Testo as empty.
            if (string.IsNullOrEmpty(Testo))
            {
                ris += CodiceFiscale + " ";
                ris += IdCertificato + " ";
                ris += ServizioInps + " ";

                // Contains is a case-sensitive substring test, so an Esito holding both "OK" and
                // "KO" takes this branch; Esito must be non-null here because it is dereferenced
                // directly.
                if (Esito.Contains("OK"))
                {
                    //DATI OK
                    ris += Servizio + " ";
                    ris += Esito + " ";                    
                    ris += ProtocolloCertificato + " ";
                    ris += TipologiaInvalidita;

                }
                else if (Esito.Contains("KO"))
                {
                    //DATI KO
                    ris += Servizio + " ";
                    // The KO branch ends with DescErrore and leaves out protocol and invalidity
                    // type, giving for example "A B C SUBMIT KO msg".
                    ris += Esito + " ";
                    ris += DescErrore;
                }
            }
            else
            {
                ris = Testo;
            }

            // If Esito contains neither "OK" nor "KO", the result stops after ServizioInps with a
            // trailing space, as in "A B C ".
            return ris;
        }
    }
}
