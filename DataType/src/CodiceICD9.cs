namespace DataType
{
    ///<summary>
    ///Struttura dati per gestire la visualizzazione
    ///della descrizione dei codici ICD9
    ///</summary>
    public class CodiceICD9
    {
        private string codice;
        private string descrizione;

        public string Codice
        {
            get { return codice; }
            set { codice = value; }
        }

        public string Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }
    }
}
