/*
 * Builds certificate XML documents from certificate objects and reads a reply document back into a
 * short status string. The state they share is the one XmlDocument the parser holds.
 * CreateXmlCertificato checks the certificate's exact runtime type. A builder then writes the root
 * element and declaration first and appends one section after another to it, so sections appear in
 * call order. Every value goes through CreateNode, which skips null or empty values, so optional
 * data simply drops out; dates pass through FormatData, and each level rethrows errors with its
 * own name prefixed to the message.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data.SqlClient;
using DataType;
using BaseType;
using System.IO;

namespace UtilityLib
{
    /// <summary>
    /// Holds one document per instance, and a certificate can be built only once on it: an
    /// XmlDocument that already has a root element cannot take a second one. Use a new parser for
    /// each certificate, and don't build one after LoadFrom.
    /// </summary>
    public class XmlParser
    {
        /// <summary>
        /// Target of every builder method. Each constructor creates it with XmlResolver set to
        /// null, so loading does not resolve external DTDs or entities.
        /// </summary>
        XmlDocument xmlDocument = null;

        public XmlParser()
        {
            xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
        }

        /// <summary>
        /// Same setup as the parameterless constructor; the given path or text is then loaded at
        /// once.
        /// </summary>
        public XmlParser( string xml )
        {
            xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            LoadFrom( xml );
        }

        /// <summary>
        /// Treats the argument as a file path when a file by that name exists, otherwise as XML
        /// text; for example "&lt;a/&gt;" is parsed directly. Any failure reaches the caller as a
        /// plain Exception whose message starts with "LoadXmlFrom: ".
        /// </summary>
        public void LoadFrom( string xml )
        {
            try
            {
                if( File.Exists( xml ) )
                {
                    xmlDocument.Load( xml ); 
                }
                else
                {
                    xmlDocument.LoadXml( xml );
                }
            }
            catch( Exception exc )
            {
                throw new Exception( "LoadXmlFrom: " + exc.Message );
            }
        }

        /// <summary>
        /// Dispatches on the exact runtime type. A class derived from either certificate type
        /// matches neither branch, and the method then returns the document's current InnerXml,
        /// which is empty on a fresh parser.
        /// </summary>
        public string CreateXmlCertificato( BaseCertificato certificato )
        {
            string xmlCertificato = string.Empty;
            string classDerivata = string.Empty;
            if( certificato.GetType() == typeof( CertificatoInvalidiCivili ) )
            {
                CertificatoInvalidiCivili derivato = (CertificatoInvalidiCivili) certificato;
                CreateXmlCertificatInvCiv( derivato );
            }
            if( certificato.GetType() == typeof( CertificatoMalati ) )
            {
                CertificatoMalati derivato = (CertificatoMalati)certificato;
                CreateXmlCertificatoMalattia( derivato );
            }
            return xmlDocument.InnerXml;
        }

        /// <summary>
        /// Only the invalidity certificate is handled here, with the caller's operator code going
        /// into the Provenienza section. Any other type returns InnerXml unchanged.
        /// </summary>
        public string CreateXmlCertificato( BaseCertificato certificato, string codiceOperatore )
        {
            string xmlCertificato = string.Empty;
            string classDerivata = string.Empty;
            if( certificato.GetType() == typeof( CertificatoInvalidiCivili ) )
            {
                CertificatoInvalidiCivili derivato = (CertificatoInvalidiCivili)certificato;
                CreateXmlCertificatInvCiv( derivato, codiceOperatore );
            }
            return xmlDocument.InnerXml;
        }

        /// <summary>
        /// Reads a reply into its own temporary document and never touches the shared one. When the
        /// root has children, it takes the NumeroUnivoco text and joins every Errore element, each
        /// followed by a space. For example, NumeroUnivoco 123 with errors E1 and E2 and separator
        /// "|" gives "123|KO E1 E2 "; with no errors it gives "123|OK "; a childless root gives an
        /// empty string.
        /// </summary>
        public string ParseXmlCertificatoOutput( string xmlInput, string separatore )
        {
            string xmlOutput = string.Empty;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml( xmlInput );

            string numUniv = string.Empty;
            string errXml = string.Empty;
            if( xmlDoc.DocumentElement.HasChildNodes )
            {
                // The "//" path searches the whole document and takes the first NumeroUnivoco in
                // document order.
                numUniv = xmlDoc.DocumentElement.SelectSingleNode( "//NumeroUnivoco" ).InnerXml;
                XmlNodeList errList = xmlDoc.DocumentElement.SelectNodes( "//Errore" );
                foreach( XmlNode nodeErr in errList )
			    {
                    errXml = errXml + nodeErr.InnerXml + " ";
			    }
                // Any error text makes the status "KO " followed by the errors; otherwise it is
                // just "OK ", keeping the trailing space.
                if( !string.IsNullOrEmpty( errXml ) )
                {
                    errXml = "KO " + errXml;
                }
                else
                {
                    errXml = "OK ";
                }
            }

            // The separator is written only when a number was found, so a reply without one yields
            // just the status part.
            if( !string.IsNullOrEmpty( numUniv ) )
            {
                xmlOutput = numUniv + separatore;
            }
            xmlOutput = xmlOutput + errXml;

            return xmlOutput;
        }

        /// <summary>
        /// The root must be created first because every section appends to DocumentElement, and the
        /// order of the remaining calls fixes the element order in the output. This overload writes
        /// a fixed operator code into Provenienza.
        /// </summary>
        void CreateXmlCertificatInvCiv( CertificatoInvalidiCivili certificato )
        {
            try
            {
                CreateNodeRootInvCiv();
                CreateNodeCodiceUnivoco( certificato.CodiceUnivoco );
                CreateNodeAnagraficaPaziente( certificato.NomePaziente, certificato.CognomePaziente, certificato.CfPaziente, certificato.SessoPaziente, certificato.DataNascitaPaziente, certificato.LuogoNascitaPaziente, certificato.TesseraSanitariaPaziente);
                CreateNodeAnagraficaMedico( certificato.CognomeMedico, certificato.NomeMedico, certificato.CfMedico, certificato.NumeroIscrizioneOrdineMedico, certificato.ProvinciaAlbo );
                CreateNodeCertificatoMedico( certificato.AslAppartenenzaPaziente, certificato.Anamnesi, certificato.Obiettivita, certificato.Diagnosi, certificato.Terapia, certificato.UlteriorePatologia, certificato.DataCertificato, certificato.LuogoCertificato, certificato.CodiciBool );
                CreateNodeSpecializzazione( certificato.SpecializzazioneMedico );
                CreateNodeICD9( certificato.ListaCodici );
                CreateNodeTipoDomanda( certificato.ListaTipoDomanda );
                CreateNodeProvenienza( "6" );
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateXmlCertificatInvCiv: " + exc.Message );
            }

        }

        /// <summary>
        /// Same sequence as the overload above, but the caller's operator code fills Provenienza;
        /// an empty code leaves that section out.
        /// </summary>
        void CreateXmlCertificatInvCiv( CertificatoInvalidiCivili certificato, string codiceOperatore )
        {
            try
            {
                CreateNodeRootInvCiv();
                CreateNodeCodiceUnivoco( certificato.CodiceUnivoco );
                CreateNodeAnagraficaPaziente( certificato.NomePaziente, certificato.CognomePaziente, certificato.CfPaziente, certificato.SessoPaziente, certificato.DataNascitaPaziente, certificato.LuogoNascitaPaziente, certificato.TesseraSanitariaPaziente );
                CreateNodeAnagraficaMedico( certificato.CognomeMedico, certificato.NomeMedico, certificato.CfMedico, certificato.NumeroIscrizioneOrdineMedico, certificato.ProvinciaAlbo );
                CreateNodeCertificatoMedico( certificato.AslAppartenenzaPaziente, certificato.Anamnesi, certificato.Obiettivita, certificato.Diagnosi, certificato.Terapia, certificato.UlteriorePatologia, certificato.DataCertificato, certificato.LuogoCertificato, certificato.CodiciBool );
                CreateNodeSpecializzazione( certificato.SpecializzazioneMedico );
                CreateNodeICD9( certificato.ListaCodici );
                CreateNodeTipoDomanda( certificato.ListaTipoDomanda );
                CreateNodeProvenienza( codiceOperatore );
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateXmlCertificatInvCiv: " + exc.Message );
            }

        }

        /// <summary>
        /// Places CodiceUnivoco directly under the root, since the two-argument CreateNode passes a
        /// null parent.
        /// </summary>
        private void CreateNodeCodiceUnivoco( string codUnivoco )
        {
            try
            {
                CreateNode( "CodiceUnivoco", codUnivoco );
            }
            catch( Exception exc )
            {
                throw new Exception( "XmlParser.CreateNodeCodiceUnivoco: " + exc.Message );
            }
        }

        private void CreateNodeRootInvCiv()
        {
            try
            {
                //header
                XmlElement root = xmlDocument.CreateElement( "InvCiv2010" );
                xmlDocument.AppendChild( root );

                //dichiara la versione xml
                XmlDeclaration decl = xmlDocument.CreateXmlDeclaration( "1.0", null, null );
                decl.Standalone = "yes";
                XmlElement documentElement = xmlDocument.DocumentElement;
                // The declaration is created after the root but inserted before it, so it ends up
                // as the document's first node, marked standalone="yes".
                xmlDocument.InsertBefore( decl, documentElement );
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateNodeRootInvCiv: " + exc.Message );
            }
        }

        /// <summary>
        /// Builds the section detached and appends it to the root only at the end, so a failure
        /// part-way adds nothing from this section. Names, tax code and card number are trimmed of
        /// spaces, which requires them to be non-null; the other values go through as given.
        /// </summary>
        private void CreateNodeAnagraficaPaziente( string nome, string cognome, string codiceFiscale, string sesso, string dataNascita, string comuneNascita, string numeroTesseraSanitaria )
        {
            XmlElement nodeParent = null;

            try
            {
                nodeParent = xmlDocument.CreateElement( "Anagrafica" );
                //per evitare spazi iniziali e finali inseriti a mano dagli operatori
                CreateNode( nodeParent, "Cognome", cognome.TrimStart( ' ' ).TrimEnd( ' ' ) );
                CreateNode( nodeParent, "Nome", nome.TrimStart( ' ' ).TrimEnd( ' ' ) );
                CreateNode( nodeParent, "CodiceFiscale", codiceFiscale.TrimStart( ' ' ).TrimEnd( ' ' ) );

                CreateNode( nodeParent, "Sesso", sesso );
                CreateNode( nodeParent, "DataNascita", FormatData(dataNascita) );
                CreateNode( nodeParent, "ComuneNascita", comuneNascita );
                CreateNode( nodeParent, "NumeroTesseraSanitaria", numeroTesseraSanitaria.TrimStart( ' ' ).TrimEnd( ' ' ) );

                xmlDocument.DocumentElement.AppendChild( nodeParent );
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateNodeAnagraficaPaziente: " + exc.Message );
            }
        }

        /// <summary>
        /// Writes the free-text fields, then turns the semicolon list codiciBool into seven
        /// true/false flags, two of them always false. The flag strings are never empty, so all
        /// seven flag elements are always written, unlike the optional text fields.
        /// </summary>
        private void CreateNodeCertificatoMedico( string codiceAsl, string anamnesi, string obiettivita, string diagnosi, string terapia, string altro, string data, string luogo, string codiciBool )
        {
            XmlNode nodeParent = null;
            bool nonDeambulante = false; //(C1)
            bool patologiaNeoplastica = false; //(C2)
            bool graveInvalidita = false; //(C3)
            bool intrasportabile = false; //(C4)
            bool assistenza = false; //(C5)

            try
            {
                nodeParent = xmlDocument.CreateElement( "CertificatoMedico" );

                CreateNode( nodeParent, "CodiceAsl", codiceAsl);
                CreateNode( nodeParent, "Anamnesi", anamnesi);
                CreateNode( nodeParent, "Obiettivita", obiettivita);
                CreateNode( nodeParent, "Diagnosi", diagnosi);
                CreateNode( nodeParent, "Terapia", terapia);
                CreateNode( nodeParent, "Altro", altro);

                // Empty entries are dropped, and tokens are compared exactly and case-sensitively;
                // unknown or repeated tokens change nothing. For example, "C1;;C4" sets only
                // nonDeambulante and intrasportabile.
                string[] splitArray = codiciBool.Split( ";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
                foreach( string s in splitArray )
                {
                    if( s.Equals( "C1" ) )
                    {
                        nonDeambulante = true;
                    }
                    if( s.Equals( "C2" ) )
                    {
                        patologiaNeoplastica = true;
                    }
                    if( s.Equals( "C3" ) )
                    {
                        graveInvalidita = true;
                    }
                    if( s.Equals( "C4" ) )
                    {
                        intrasportabile = true;
                    }
                    if( s.Equals( "C5" ) )
                    {
                        assistenza = true;
                    }
                }
                // bool.ToString gives "True" or "False", lowered here to "true" or "false".
                CreateNode( nodeParent, "IsIntrasportabilita", intrasportabile.ToString().ToLower() );
                CreateNode( nodeParent, "IsGiustificativo", "false" );
                CreateNode( nodeParent, "IsControindicazioni", "false" );
                CreateNode( nodeParent, "IsNonDeambulante", nonDeambulante.ToString().ToLower() );
                CreateNode( nodeParent, "IsAssistenza", assistenza.ToString().ToLower() );
                CreateNode( nodeParent, "IsNeoplastica", patologiaNeoplastica.ToString().ToLower() );
                CreateNode( nodeParent, "IsGravita", graveInvalidita.ToString().ToLower() );

                CreateNode( nodeParent, "DataAcquisizione", FormatData( data ) );
                CreateNode( nodeParent, "Luogo", luogo);

                

                xmlDocument.DocumentElement.AppendChild( nodeParent );
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateNodeCertificatoMedico: " + exc.Message );
            }
        }

        /// <summary>
        /// Doctor section for the invalidity certificate. Unlike the patient section, no value is
        /// trimmed, and empty values are omitted.
        /// </summary>
        private void CreateNodeAnagraficaMedico( string cognome, string nome, string codiceFiscale, string iscrizioneAlbo, string provAlbo)
        {
            XmlNode nodeParent = null;

            try
            {
                nodeParent = xmlDocument.CreateElement( "AnagraficaMedico" );

                CreateNode( nodeParent, "Cognome", cognome );
                CreateNode( nodeParent, "Nome", nome );
                CreateNode( nodeParent, "CodiceFiscale", codiceFiscale );
                CreateNode( nodeParent, "NumeroIscrizioneAlbo", iscrizioneAlbo );
                CreateNode( nodeParent, "ProvinciaAlbo", provAlbo );


                xmlDocument.DocumentElement.AppendChild( nodeParent );
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateNodeAnagraficaMedico: " + exc.Message );
            }
        }

        /// <summary>
        /// Adds the Specializzazione wrapper only when a code is given, so an empty wrapper never
        /// appears.
        /// </summary>
        private void CreateNodeSpecializzazione( string specializzazione )
        {
            XmlNode nodeParent = null;

            try
            {
                if( !string.IsNullOrEmpty( specializzazione ) )
                {
                    nodeParent = xmlDocument.CreateElement( "Specializzazione" );

                    CreateNode( nodeParent, "Codice", specializzazione );


                    xmlDocument.DocumentElement.AppendChild( nodeParent );
                }
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateNodeSpecializzazione: " + exc.Message );
            }
        }

        /// <summary>
        /// Skips the section for an empty list, but the list itself must not be null. If every code
        /// in a non-empty list is empty, an ICD9 element with empty Item children is still
        /// appended.
        /// </summary>
        private void CreateNodeICD9( List<CodiceICD9> listaCodici )
        {
            XmlNode nodeParent = null;

            try
            {
                if( listaCodici.Count > 0 )
                {
                    nodeParent = xmlDocument.CreateElement( "ICD9" );

                    foreach( CodiceICD9 cod in listaCodici )
                    {
                        // The cast is needed because nodeParent is declared as XmlNode while
                        // CreateItemCodice takes an XmlElement.
                        CreateItemCodice( (XmlElement)nodeParent, cod.Codice );
                    }
                    xmlDocument.DocumentElement.AppendChild( nodeParent );
                }
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateNodeICD9: " + exc.Message );
            }
        }

        /// <summary>
        /// The empty check runs before trimming, so a value of only spaces still creates an Item.
        /// For example, "  " passes the check and trims to "", CreateNode then skips Codice, and an
        /// empty Item is appended.
        /// </summary>
        private void CreateItemCodice( XmlElement elem, string value )
        {
            XmlNode nodeParent = null;

            try
            {
                if( !string.IsNullOrEmpty( value ) )
                {

                    nodeParent = xmlDocument.CreateElement( "Item" );

                    //per evitare spazi iniziali e finali inseriti a mano dagli operatori
                    CreateNode( nodeParent, "Codice", value.TrimStart( ' ' ).TrimEnd( ' ' ) );


                    elem.AppendChild( nodeParent );
                }
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateItemCodice: " + exc.Message );
            }
        }

        /// <summary>
        /// Provenienza and its CodiceOperatore child are added only for a non-empty value.
        /// </summary>
        private void CreateNodeProvenienza( string value )
        {
            XmlNode nodeParent = null;

            try
            {
                if( !string.IsNullOrEmpty( value ) )
                {
                    nodeParent = xmlDocument.CreateElement( "Provenienza" );

                    CreateNode( nodeParent, "CodiceOperatore", value );

                    xmlDocument.DocumentElement.AppendChild( nodeParent );
                }
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateNodeProvenienza: " + exc.Message );
            }
        }

        /// <summary>
        /// Same pattern as CreateNodeICD9: no section for an empty list, and an empty TipoDomanda
        /// when every sigla is empty, since CreateItemSigla skips those entirely.
        /// </summary>
        private void CreateNodeTipoDomanda( List<string> listaTipoDomanda )
        {
            XmlNode nodeParent = null;

            try
            {
                if( listaTipoDomanda.Count > 0 )
                {
                    nodeParent = xmlDocument.CreateElement( "TipoDomanda" );

                    foreach( string sigla in listaTipoDomanda )
                    {
                        CreateItemSigla( (XmlElement)nodeParent, sigla.ToString() );
                    }
                    xmlDocument.DocumentElement.AppendChild( nodeParent );
                }
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateNodeTipoDomanda: " + exc.Message );
            }
        }

        /// <summary>
        /// Unlike CreateItemCodice, the sigla is not trimmed, so only null or empty values are
        /// skipped.
        /// </summary>
        private void CreateItemSigla( XmlElement elem, string value )
        {
            XmlNode nodeParent = null;

            try
            {
                if( !string.IsNullOrEmpty( value ) )
                {

                    nodeParent = xmlDocument.CreateElement( "Item" );

                    CreateNode( nodeParent, "Sigla", value );


                    elem.AppendChild( nodeParent );
                }
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateItemSigla: " + exc.Message );
            }
        }

        /// <summary>
        /// CREAZIONE XML MALATTIA
        /// </summary>
        /// <param name="certificato"></param>
        private void CreateXmlCertificatoMalattia( CertificatoMalati cert  )
        {
            // Root first, then the doctor, worker, residence, availability and certificate
            // sections in that order. Only the first character of TipoVisita and Trattamento is
            // passed on, so either being empty throws from Substring and surfaces as the wrapped
            // exception; for example "abc" becomes "a", which is upper-cased later to "A".
            try
            {
                CreateNodeRootMalattia();
                CreateNodeAnagraficaMedicoMalattia( cert.CfMedico, cert.CognomeMedico, cert.NomeMedico, cert.Regione, cert.AslAppartenzaMedico );
                CreateNodeAnagraficaPazienteMalattia(cert.CfPaziente, cert.CognomePaziente, cert.NomePaziente, cert.SessoPaziente, cert.DataNascitaPaziente, cert.LuogoNascitaPaziente, cert.ProvinciaNascitaPaziente);
                CreateNodeResidenzaPazienteMalattia(cert.ViaResidenza, cert.Cap, cert.ComuneResidenza, cert.ProvResidenza);
                CreateNodeReperibilitaPazienteMalattia(cert.CognomeDelegato, cert.ViaDelegato, cert.CapDelegato, cert.ComuneDelegato, cert.ProvDelegato);
                CreateNodeCertificatoMalattia( cert.Data, cert.DataAmmalatoStart, cert.DataAmmalatoEnd, cert.TipoVisita.Substring( 0, 1 ), cert.Trattamento.Substring(0,1), cert.CodiceNosologico, cert.DescrPatologia);
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateXmlCertificatMalatia: " + exc.Message );
            }

        }

        /// <summary>
        /// Dates go through FormatData, visita and tipoCertificato are upper-cased, and the
        /// diagnosis code is trimmed of all surrounding whitespace, unlike the space-only trims
        /// elsewhere.
        /// </summary>
        private void CreateNodeCertificatoMalattia( string dataCertificato, string dataAmmalatoStart, string dataAmmalatoEnd, string tipoVisita, string trattamento, string codiceNosologico, string descrPatologia )
        {
            XmlElement nodeParent = null;

            try
            {
                nodeParent = xmlDocument.CreateElement( "certificato" );

                CreateNode( nodeParent, "dataRilascio", FormatData( dataCertificato ) );
                CreateNode( nodeParent, "dataInizio", FormatData( dataAmmalatoStart ) );
                CreateNode( nodeParent, "dataFine", FormatData( dataAmmalatoEnd ) );
                CreateNode( nodeParent, "visita", tipoVisita.ToUpper() );
                CreateNode( nodeParent, "tipoCertificato", trattamento.ToUpper() );
                CreateNode( nodeParent, "codiceDiagnosi", codiceNosologico.Trim() );
                CreateNode( nodeParent, "noteDiagnosi", descrPatologia);

                xmlDocument.DocumentElement.AppendChild( nodeParent );
            }
            catch( Exception exc )
            {
                throw new Exception( "XmlParser.CreateNodeCertificatoMalattia: " + exc.Message );
            }
        }

        /// <summary>
        /// The surname sits directly under reperibilita, while the address fields go into a nested
        /// indirizzo element. indirizzo is appended even when all four address values are empty.
        /// </summary>
        private void CreateNodeReperibilitaPazienteMalattia(string cognome, string via, string cap, string comune, string provincia)
        {
            XmlElement nodeParent = null;
            XmlElement nodeChild = null;

            try
            {
                nodeParent = xmlDocument.CreateElement( "reperibilita" );
                nodeChild = xmlDocument.CreateElement("indirizzo");
                CreateNode( nodeParent, "cognome", cognome );
                CreateNode(nodeChild, "via", via);
                CreateNode(nodeChild, "cap", cap);
                CreateNode(nodeChild, "codiceComune", comune);
                CreateNode(nodeChild, "provincia", provincia);
                
                // indirizzo is attached before reperibilita goes under the root, so the nested
                // address follows the cognome element.
                nodeParent.AppendChild(nodeChild);
                xmlDocument.DocumentElement.AppendChild( nodeParent );
            }
            catch( Exception exc )
            {
                throw new Exception( "XmlParser.CreateNodeReperibilitaPazienteMalattia: " + exc.Message );
            }
        }

        /// <summary>
        /// Residence fields are flat children of residenza; empty ones are omitted, but residenza
        /// itself is always appended.
        /// </summary>
        private void CreateNodeResidenzaPazienteMalattia(string via, string cap, string comune, string provincia)
        {
            XmlElement nodeParent = null;

            try
            {
                nodeParent = xmlDocument.CreateElement("residenza");
                CreateNode(nodeParent, "via", via);
                CreateNode(nodeParent, "cap", cap);
                CreateNode(nodeParent, "codiceComune", comune);
                CreateNode(nodeParent, "provincia", provincia);
                
                xmlDocument.DocumentElement.AppendChild(nodeParent);
            }
            catch (Exception exc)
            {
                throw new Exception("XmlParser.CreateNodeResidenzaPazienteMalattia: " + exc.Message);
            }
        }

        /// <summary>
        /// The root gets prefix q0, a namespace and a versione attribute. Child elements created
        /// later by CreateElement with only a local name carry no namespace. As with the other
        /// root, the UTF-8 declaration is inserted before the root once it exists.
        /// </summary>
        private void CreateNodeRootMalattia()
        {
            try
            {
                //header
                XmlElement root = xmlDocument.CreateElement("q0", "invioCertificato", "http://celine.inps.it");
                XmlAttribute attVersione = xmlDocument.CreateAttribute("versione");
                attVersione.Value = "1.0";
                root.Attributes.Append(attVersione);
                xmlDocument.AppendChild(root);

                //dichiara la versione xml
                
                XmlDeclaration decl = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement documentElement = xmlDocument.DocumentElement;
                xmlDocument.InsertBefore(decl, documentElement);
            }
            catch (Exception exc)
            {

                throw new Exception("XmlParser.CreateNodeRootMalattia: " + exc.Message);
            }
        } 

        /// <summary>
        /// Worker section: tax code and names are trimmed of spaces and so must be non-null, and
        /// the birth date is converted by FormatData.
        /// </summary>
        private void CreateNodeAnagraficaPazienteMalattia( string codiceFiscale, string cognome, string nome, string sesso, string dataNascita, string comuneNascita, string provNascita )
        {
            XmlElement nodeParent = null;

            try
            {
                nodeParent = xmlDocument.CreateElement( "lavoratore" );
                CreateNode( nodeParent, "codiceFiscale", codiceFiscale.TrimStart( ' ' ).TrimEnd( ' ' ) );
                CreateNode( nodeParent, "cognome", cognome.TrimStart( ' ' ).TrimEnd( ' ' ) );
                CreateNode( nodeParent, "nome", nome.TrimStart( ' ' ).TrimEnd( ' ' ) );

                CreateNode( nodeParent, "sesso", sesso );
                CreateNode( nodeParent, "dataNascita", FormatData( dataNascita ) );
                CreateNode( nodeParent, "comuneNascita", comuneNascita );
                CreateNode( nodeParent, "provinciaNascita", provNascita );

                xmlDocument.DocumentElement.AppendChild( nodeParent );
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateNodeAnagraficaPaziente: " + exc.Message );
            }
        }

        /// <summary>
        /// Doctor section for the sickness certificate, carrying the region and Asl codes; values
        /// are written untrimmed.
        /// </summary>
        private void CreateNodeAnagraficaMedicoMalattia( string codiceFiscale, string cognome, string nome, string codiceRegione, string codiceAsl )
        {
            XmlElement nodeParent = null;

            try
            {
                nodeParent = xmlDocument.CreateElement( "medico" );
                CreateNode( nodeParent, "codiceFiscale", codiceFiscale );
                CreateNode( nodeParent, "cognome", cognome );
                CreateNode( nodeParent, "nome", nome );
                CreateNode( nodeParent, "codiceRegione", codiceRegione );
                CreateNode( nodeParent, "codiceAsl", codiceAsl);
                
                xmlDocument.DocumentElement.AppendChild( nodeParent );
            }
            catch( Exception exc )
            {

                throw new Exception( "XmlParser.CreateNodeAnagraficaMedicoMalattia: " + exc.Message );
            }
        }

        /// <summary>
        /// Shortcut that appends straight to the root, so the root must already exist or
        /// DocumentElement is null.
        /// </summary>
        private void CreateNode( string localName, string value )
        {
            try
            {
                CreateNode( null, localName, value );
            }
            catch( Exception exc )
            {

                throw exc;
            }
        }

        /// <summary>
        /// Central writer: a null or empty value creates no element at all, which is what drops
        /// every optional field from the output. Setting InnerText escapes markup characters in the
        /// value. Errors are wrapped again at each level, so a message reads like
        /// "XmlParser.CreateXmlCertificatInvCiv: XmlParser.CreateNodeAnagraficaPaziente:
        /// XmlParser.CreateNode: ...".
        /// </summary>
        private void CreateNode( XmlNode xmlParent, string localName, string value )
        {
            try
            {
                if( !string.IsNullOrEmpty( value ) )
                {
                    XmlElement node = xmlDocument.CreateElement( localName );
                    node.InnerText = value;

                    if( xmlParent == null )
                    {
                        xmlDocument.DocumentElement.AppendChild( node );
                    }
                    else
                    {
                        xmlParent.AppendChild( node );
                    }

                }
            }
            catch( Exception exc )
            {
                throw new Exception( "XmlParser.CreateNode: " + exc.Message );
            }
        }

        //fornisce il formato yyyy-MM-dd per la data in input nel formato dd/MM/yyyy
        private string FormatData( string data )
        {
            // Splits on '/' and reorders only when there are exactly three parts, padding day and
            // month to two digits: "5/3/2010" becomes "2010-03-05". Any other shape, such as an
            // ISO date or an empty string, is returned unchanged, and an empty result is then
            // omitted by CreateNode.
            string dataParsed = string.Empty;
            string[] splitArray = data.Split( '/' );
            if( splitArray.Length == 3 )
            {
                dataParsed = splitArray[2] + "-";
                dataParsed = dataParsed + splitArray[1].PadLeft(2,'0') + "-";
                dataParsed = dataParsed + splitArray[0].PadLeft(2, '0');
            }
            else
            {
                dataParsed = data;
            }
            return dataParsed;
        }
    }
}
