namespace BaseType
{
	/// <summary>
	/// utilizzato per accesso paziente a interfaccia INPS
	/// </summary>
	public interface IAuthPaziente
	{
		/// <summary>
		/// metodo per autenticazione paziente su anagrafica Arca
		/// </summary>
		/// <param name="credenziali">username,password</param>
		/// <param name="esito">esito autenticazione</param>
		void VerificaArca(string credenziali, out string messaggio, out bool esito);
        /// <summary>
		/// metodo per autenticazione paziente su anagrafica Tributaria
		/// </summary>
		/// <param name="credenziali">username,password</param>
		/// <param name="esito">esito autenticazione</param>
		void VerificaAnagTributaria(string credenziali, out string messaggio, out bool esito);
    }// fine class
}// fine namespace
