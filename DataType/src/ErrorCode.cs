namespace DataType
{
    /// <summary>
    /// Elenco codici di errore
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// Errore generico qualora non siano valorizzabili i parametri
        /// </summary>
        ERR_GENERICO = 1,
        /// <summary>
        /// Errore generico nelle chiamate al DAL
        /// </summary>
        ERR_DB_GENERICO,
        /// <summary>
        /// Errore in connessione al DB
        /// </summary>
        ERR_DB_CONNECT,
        /// <summary>
        /// Errore in fase di inizializzazione del DAL
        /// </summary>
        ERR_DB_INIT,
        /// <summary>
        /// Errore in apertura di connessione col db
        /// </summary>
        ERR_DB_OPEN,
        /// <summary>
        /// Errore durante un operazione sul DB
        /// </summary>
        ERR_DB_OPERATION,
        /// <summary>
        /// Errore lato DBMS
        /// </summary>
        ERR_DB_SQL,
        /// <summary>
        /// Errore generico nelle chiamate al JSM
        /// </summary>
        ERR_JSM_GENERICO,
        /// <summary>
        /// Errore in connessione al JSM
        /// </summary>
        ERR_JSM_CONNECT,
        /// <summary>
        /// Errore di connessione al sistema MC/SMS
        /// </summary>
        ERR_CONNECT,
        /// <summary>
        /// Errore in autenticazione utenza MM
        /// </summary>
        ERR_AUTH,
        /// <summary>
        /// Errore in fase di submit del certificato
        /// </summary>
        ERR_SUBMIT,
        /// <summary>
        /// Errore in stampa
        /// </summary>
        ERR_PRINT,
        /// <summary>
        /// Errore in fase di encoding dei certificati da MC a SMS
        /// </summary>
        ERR_ENCODING,
        /// <summary>
        /// Errore in fase di decoding dei certificati da SMS a MC
        /// </summary>
        ERR_DECODING,
        /// <summary>
        /// Errore Interno
        /// </summary>
        ERR_INTERNO,
        /// <summary>
        /// Errore in fase di caricamento di un assembly
        /// </summary>
        ERR_ASM_LOADASSEMBLY,
        /// <summary>
        /// Errore in fase di invocazione di un metodo
        /// </summary>
        ERR_ASM_EXECUTEMETHOD,
        /// <summary>
        /// Errore in fase di caricamento di un documento xml
        /// </summary>
        ERR_XML_LOAD,
        /// <summary>
        /// Errore in fase di lettura di un documento xml
        /// </summary>
        ERR_XML_READ,
        /// <summary>
        /// Errore in fase di scrittura di un documento xml
        /// </summary>
        ERR_XML_WRITE,
        /// <summary>
        /// Errore generico nel trattamento di un doc xml
        /// </summary>
        ERR_XML_GENERICO,        
        /// <summary>
        /// Timeout scaduto
        /// </summary>
        ERR_TIMEOUT_EXPIRED,
        /// <summary>
        /// Certificato Client scaduto
        /// </summary>
        ERR_CLIENT_EXPIRED,
        /// <summary>
        /// Certificato crittografico scaduto
        /// </summary>
        ERR_CRYPTO_EXPIRED,
        /// <summary>
        /// Errore in suddivisione messaggio di encaps
        /// </summary>
        ERR_ENCAPS_SPLIT,
        /// <summary>
        /// Errore generico nella etrna
        /// </summary>
        ERR_ENCAPS_RESPONSE,
        /// <summary>
        /// Errore generico nelle applicazioni di MC/SMS client
        /// </summary>
        ERR_ENCAPS_GENERIC,
        /// <summary>
        /// Errore in fase di caricamento di un file
        /// </summary>
        ERR_FILE_NOTFOUND,
        DatabaseError_1045_19, InitDbFailed_1045_04, DBConnCloseErr_1045_02, OPENCONNDB, VISUALIZZAPDFHELP, SmsSplitDatiFailed,
        SmsParseSmsResponseFailed, CIFRATURAERRATA, VERSIONECLIENT, AUTENTICAZIONEERRATA, CLIENTNONVALIDO, FASEACCETTAZIONE,
    }
}
