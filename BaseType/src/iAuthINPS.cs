namespace BaseType
{
	/// <summary>
	/// utilizzato per accesso medico a interfaccia INPS
	/// </summary>
	public interface IAuthINPS
	{
		/// <summary>
		/// metodo per autenticazione medico
		/// </summary>
		/// <param name="credenziali">username,password</param>
		/// <param name="messaggio">messaggio di return</param>
		/// <param name="esito">esito autenticazione</param>
		void Verifica(string credenziali, out string messaggio, out bool esito);
    }// fine class
}// fine namespace BaseType
