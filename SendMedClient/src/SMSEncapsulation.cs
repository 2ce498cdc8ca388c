/*
 * Builds and parses the text of SMS messages. CreateFirstSms encrypts "idMedico|pin" and wraps it
 * into one or two first messages. IncapsulaSmsSuccessivi wraps one chunk of data behind delimited
 * header fields. SplitDati drives both: it cuts the payload into 90-character chunks and returns
 * the first messages followed by numbered data messages, while ParseResponse reads a reply back by
 * locating the service key in it. Settings come from appSettings with built-in fallbacks, and the
 * encryption-mode field is shared state that CreateFirstSms rewrites and SplitDati then reads.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Collections.Generic;

using DataType;
using UtilityLib;

namespace SendMedClient
{
    /// <summary>
    /// Summary description for SMSEncapsulation.
    /// </summary>
    public class SMSEncapsulation
    {
        #region Global Defines
        /// <summary>
        /// Concatenates the header fields with no separators, so positions stay fixed only when
        /// each input already has its expected width; PadLeft widens a value but never truncates
        /// it. Example: numSms "3" and idCertificato "42" become "03" and "00042".
        /// </summary>
        private string CreaPrimoSms(string keyInps, string idSms, string numSms, string idCertificato, string versioneClient, string cifraturaPrimoSms, string credenziali, DataType.TipoServizio tipoServizio)
        {
            string retVal = string.Empty;
            retVal+=keyInps;
            retVal+=idSms;
            retVal+=numSms.PadLeft(2,'0');
            retVal+=idCertificato.PadLeft(5,'0');
            retVal+=versioneClient;
            retVal+=cifraturaPrimoSms;
            // The numeric service type is inserted only for the malattia key; InpsKeyMalattia
            // rereads configuration on every access, so this comparison uses the current setting.
            if(keyInps==InpsKeyMalattia)
                retVal+=((int)tipoServizio).ToString("D");
            retVal+=credenziali;
            return retVal;
        }
        #endregion

        private void LoadConfig()
        {
            // Missing or empty settings fall back to client version "10" and encryption mode "1";
            // this runs once, from the constructor.
            versioneClient = System.Configuration.ConfigurationManager.AppSettings["VERSIONECLIENTATTUALE"];
            if (string.IsNullOrEmpty(versioneClient))
            {
                versioneClient = "10";
            }

            cifraturaPrimoSms = System.Configuration.ConfigurationManager.AppSettings["CIFRATURAPRIMOSMSATTUALE"];
            if (string.IsNullOrEmpty(cifraturaPrimoSms))
            {
                cifraturaPrimoSms = "1";
            }
        }
        
        private string versioneClient = string.Empty;
        private string cifraturaPrimoSms = string.Empty;
        /// <summary>
        /// Total SMS length. SplitDati subtracts a 65-character header from it, and the RSA path
        /// subtracts lunghezzaIntestaz, giving a first credential chunk of 155 - 18 = 137
        /// characters.
        /// </summary>
        private int maxLength = 155;
        private int lunghezzaIntestaz = 18;
        private string _inpsKeyInvalidi = string.Empty;
        private string _inpsKeyMalattia = string.Empty;

        public SMSEncapsulation()
        {
            LoadConfig();
        }

        public string InpsKeyInvalidi
        {
            get
            {
                // Read from configuration on every get, so the backing field holds only the last
                // value read; an empty or missing setting yields the built-in key.
                _inpsKeyInvalidi = System.Configuration.ConfigurationManager.AppSettings["KEYSERVIZIOINPS"];
                if (string.IsNullOrEmpty(_inpsKeyInvalidi))
                {
                    _inpsKeyInvalidi = ")Z9W9(";
                }
                return _inpsKeyInvalidi;
            }
        }

        public string InpsKeyMalattia
        {
            get
            {
                // Same lookup-with-fallback pattern as InpsKeyInvalidi, using the malattia key
                // setting.
                _inpsKeyMalattia = System.Configuration.ConfigurationManager.AppSettings["KEYSERVIZIOINPSMALATTIA"];
                if (string.IsNullOrEmpty(_inpsKeyMalattia))
                {
                    _inpsKeyMalattia = ")I7Y4(";
                }
                return _inpsKeyMalattia;
            }
        }

        /// <summary>
        /// Returns one first message in mode "1", two in mode "2", and an empty list for any other
        /// mode value; numSms is written into every header it builds.
        /// </summary>
        public List<string> CreateFirstSms(string keyInps, string idMedico, string pin, string idCertificato, string numSms, DataType.TipoServizio tipoServizio)
        {
            List<string> sendResults = new List<string>();

            string primoSms = string.Empty;
            string credenziali = string.Empty;

            // Rereads the mode setting and overwrites the value the constructor loaded; SplitDati
            // reads this field right after calling here to choose its starting message index.
            cifraturaPrimoSms = System.Configuration.ConfigurationManager.AppSettings["CIFRATURAPRIMOSMSATTUALE"];
            if (string.IsNullOrEmpty(cifraturaPrimoSms))
            {
                cifraturaPrimoSms = "1";
            }

            UtilityLib.Encryption crypt = new UtilityLib.Encryption();

            // The encrypted payload is the medico identifier and PIN joined by a pipe, e.g. "A1"
            // and "1234" give "A1|1234".
            string credenzialiInChiaro = idMedico + "|" + pin;

            string credenziale1, credenziale2;

            if (cifraturaPrimoSms.Equals("1"))
            {
                credenziali = crypt.RijndaelEncrypt(credenzialiInChiaro);

                primoSms = CreaPrimoSms(keyInps, "00", numSms, idCertificato, versioneClient, cifraturaPrimoSms, credenziali, tipoServizio);
                sendResults.Add(primoSms);
            }
            else if (cifraturaPrimoSms.Equals("2"))
            {
                credenziali = crypt.RSAEncryptCert(credenzialiInChiaro, "SMS Auth Token.cer");

                // The RSA output is cut at 137 characters: the first part goes in message "00" and
                // the remainder in "01". Substring(0, 137) throws if the ciphertext is shorter
                // than that.
                credenziale1 = credenziali.Substring(0, maxLength - lunghezzaIntestaz);
                credenziale2 = credenziali.Substring(maxLength - lunghezzaIntestaz);

                primoSms = CreaPrimoSms(keyInps, "00", numSms, idCertificato, versioneClient, cifraturaPrimoSms, credenziale1, tipoServizio);
                sendResults.Add(primoSms);

                primoSms = CreaPrimoSms(keyInps, "01", numSms, idCertificato, versioneClient, cifraturaPrimoSms, credenziale2, tipoServizio);
                sendResults.Add(primoSms);
            }

            return sendResults;
        }

        /// <summary>
        /// Example with delimiter "#", idCertificato "42", idSms "2", numSms "3" and data "abc":
        /// key#idMedico#00042#02#03##abc. The doubled delimiter leaves an empty field before the
        /// data.
        /// </summary>
        public string IncapsulaSmsSuccessivi(string keyInps, string idMedico, string idCertificato, string idSms, string numSms, string dati)
		{
            string retVal = null;
            string fieldDelimiter = System.Configuration.ConfigurationManager.AppSettings["FIELDDELIMITER"];
            
            if(string.IsNullOrEmpty(fieldDelimiter))
                fieldDelimiter = "#";

            retVal = string.Empty;
			retVal += keyInps;
			retVal += fieldDelimiter + idMedico;
			retVal += fieldDelimiter + idCertificato.PadLeft(5, '0');
			retVal += fieldDelimiter + idSms.PadLeft(2, '0');
			retVal += fieldDelimiter + numSms.PadLeft(2, '0');
			retVal += fieldDelimiter + fieldDelimiter + dati;

			return retVal;
		}

        /// <summary>
        /// La lunghezza massima dell’SMS è pari a 155.
		///L'intestazione di ogni SMS successivo occupa 65 caratteri, sarà quindi possibile inviare al massimo 90 caratteri di dati per SMS (lunghezza massima – 65)
        ///</summary>
        ///<remarks>
        ///il padding deve essere "riempito" con degli 0 a sinistra, cioè se per esempio idSms=2, numSms=3, vengono inviati come 02 e 03
        ///</remarks>
		///<param name="dati"> dati da splittare </param>
        /// <returns> ArrayList contiene la concatenazione di dati</returns>
		public ArrayList SplitDati(string keyInps, string pin, string dati, string idMedico, string idCert, DataType.TipoServizio tipoServizio)
		{                                			
			// Encrypts idMedico for the data headers, emits the first message or messages through
			// CreateFirstSms, then appends one data message per 90-character chunk.
			ArrayList results = null;
			int numchardarecuperare = 0, sommadicontrollo = 0, maxlen = 0;
			string tmp = null;
			
			tmp = string.Empty;
			results = new ArrayList();
            // The header budget sums to 65, leaving 155 - 65 = 90 data characters per message.
            maxlen = 6 + 14 + 5 + 2 + 2 + 1 + 1 + 10 + 1 + 1 + 22;
			numchardarecuperare = maxLength - maxlen;

            // Number of data messages: e.g. 200 characters give 200 / 90 + 1 = 3 chunks (90, 90,
            // 20). At an exact multiple such as 180 the count is still 3, and the last chunk is
            // empty. A null dati throws here, before the try, so that exception is not wrapped in
            // SendMedException.
            sommadicontrollo = (dati.Length / numchardarecuperare) + 1;            

            string idMedicoCriptat = string.Empty;
            Encryption enc = new Encryption();

			try 
			{
                idMedicoCriptat = enc.RijndaelEncrypt(idMedico);

				// Empty data produces an empty list, with no first message either.
				if (dati.Length > 0)
				{
					results.AddRange(CreateFirstSms(keyInps, idMedico, pin, idCert, sommadicontrollo.ToString(), tipoServizio));
										
					int selectLen = 0;
                    int startIndex = 0;

					int start = 1;
					// Depends on CreateFirstSms having just set cifraturaPrimoSms; TryParse writes
					// 0 on failure, replacing the initial 1.
					int.TryParse(cifraturaPrimoSms, out start);

					// Data indexes continue after the first-message ids. Mode 1 uses "00" and then
					// 1..n, while mode 2 uses "00", "01" and then 2..n+1, so both modes produce n
					// data messages.
					int end = start == 1 ? sommadicontrollo : sommadicontrollo + 1;

					for (int i = start; i <= end; i++)
					{
						//Controlla se dalla posizione startIndex in poi ci sono più di numchardarecuperare caratteri
                        if (dati.Length - startIndex <= numchardarecuperare)
							selectLen = dati.Length - startIndex;
						else
                            selectLen = numchardarecuperare;

                        // selectLen shrinks only for the final chunk; startIndex advances by the
                        // full 90 on every pass.
                        tmp = dati.Substring(startIndex, selectLen);
                        startIndex += numchardarecuperare;                        

						results.Add(IncapsulaSmsSuccessivi(keyInps, idMedicoCriptat, idCert, i.ToString(), sommadicontrollo.ToString(), tmp));
					}
				}
			}
			catch(Exception ex) 
			{
                // Any failure inside the try is rethrown as SendMedException, with ErrorCode set
                // to the name and number of SmsSplitDatiFailed joined by a colon.
                SendMedException sendMedEx = new SendMedException("SplitDati: " + ex.Message);
                sendMedEx.ErrorCode = ErrorCode.SmsSplitDatiFailed.ToString() + ":" + ((int)ErrorCode.SmsSplitDatiFailed).ToString();

                throw sendMedEx;
			}

			return results;
		}

        /// <summary>
        /// Expects text shaped as "&lt;idCert&gt; &lt;idSms&gt; ...&lt;keyInps&gt;&lt;result&gt;".
        /// The part before the first occurrence of the key supplies the two ids, and the part after
        /// it is the result text. If the key is absent, IndexOf returns -1 and Substring throws,
        /// which surfaces as SendMedException.
        /// </summary>
        public SMSResponse ParseResponse(string keyInps, string testo)
        {
            SMSResponse sres = null;

            try
            {                
                string indexes = testo.Substring(0, testo.IndexOf(keyInps));
                string resultTxt = testo.Substring(testo.IndexOf(keyInps) + keyInps.Length, testo.Length - testo.IndexOf(keyInps) - keyInps.Length);

                string[] splitted = indexes.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                string idCert = splitted[0];
                string idSms = splitted[1];

                // KO is tested first, so a result containing both KO and OK is treated as KO; a
                // result containing neither returns null.
                if (resultTxt.Contains("KO"))
                {
                    sres = new SMSResponse(0, string.Empty, string.Empty, idCert, idSms, string.Empty, string.Empty, resultTxt, string.Empty);                    
                }
                else if (resultTxt.Contains("OK"))
                {
                    // Splits the result on spaces. Token 0 is parsed with Enum.Parse into
                    // Servizio, which accepts a member name or a number, and token 2 goes to the
                    // seventh constructor argument; fewer than three tokens throws.
                    string[] splittedTxt = resultTxt.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    sres = new SMSResponse(0, string.Empty, string.Empty, idCert, idSms, string.Empty, splittedTxt[2], resultTxt, string.Empty);
                    sres.Servizio = (TipoServizio)Enum.Parse(typeof(TipoServizio), splittedTxt[0]);
                }
            }
            catch (Exception ex)
            {
                SendMedException sendMedEx = new SendMedException("ParseResponse: " + ex.Message);
                sendMedEx.ErrorCode = ErrorCode.SmsParseSmsResponseFailed.ToString() + ":" + ((int)ErrorCode.SmsParseSmsResponseFailed).ToString();

                throw sendMedEx;
            }

            return sres;
        }
    }
}
