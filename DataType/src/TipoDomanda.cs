namespace DataType
{
    ///<summary>
    ///Descrizione del tipo di domanda dell'invalidità civile
    ///Codice tipo di domanda
    ///044.4    PROVVIDENZE ECONOMICHE CIECO CIVILE 
    ///044.5    PROVVIDENZE ECONOMICHE SORDOMUTO
    ///044.6    PROVVIDENZE ECONOMICHE INVALIDO CIVILE 
    ///104      INDENNITÀ PER HANDICAP PROVVIDENZE ECONOMICHE  
    ///68       INDENNITA' DI ACCOMPAGNAMENTO
    ///</summary>
    public class TipoDomanda
    {
        /// <summary>
        /// These codes are global mutable state: a setter changes the value for every caller in the
        /// process, so assign only at startup if at all.
        /// </summary>
        private static string invalidita = "044.6";
        private static string cecita = "044.4";
        private static string sordita = "044.5";
        private static string handicap = "104";
        /// <summary>
        /// Stored as "068" with a leading zero, so a comparison against "68" as text does not
        /// match.
        /// </summary>
        private static string disabilita = "068";

        public static string Invalidita
        {
            get { return invalidita; }
            set { invalidita = value; }
        }

        public static string Cecita
        {
            get { return cecita; }
            set { cecita = value; }
        }

        public static string Sordita
        {
            get { return sordita; }
            set { sordita = value; }
        }

        public static string Handicap
        {
            get { return handicap; }
            set { handicap = value; }
        }

        public static string Disabilita
        {
            get { return disabilita; }
            set { disabilita = value; }
        }

    }
}
