namespace BaseType
{
	/// <summary>
	/// utilizzato per certificati NON Telematici e promemoria terapia
	/// </summary>
	public interface ISubmitINPS
	{
		/// <summary>
		/// metodo per SUBMIT CERT
		/// </summary>
		/// <param name="xmlStr">XML standard INPS</param>
		/// <param name="separatore">standard da chiedere ad INPS</param>
		string Send(string xmlStr, string separatore);
	} // fine class

}
