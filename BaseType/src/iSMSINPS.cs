using System;

namespace BaseType
{

	/// <summary>
	/// utilizzato per certificati NON Telematici e promemoria terapia
	/// </summary>
	public interface ISmsINPS
	{
		/// <summary>
		/// metodo per SMS
		/// </summary>
		/// <param name="servizioInps">standard da chiedere ad INPS</param>
		/// <param name="passwordInps">standard da chiedere ad INPS</param>
		/// <param name="numero">numero di telefono mobile del paziente</param>
		/// <param name="testoSms">testo del SMS</param>
		/// <param name="dataInvioRichiesta">spedizione immedita o data spedizione</param>
		bool Send(string servizioInps, string passwordInps, string numero, string testoSms, short richiestaAsincrona, System.DateTime dataInvioRichiesta);
	} // fine class

}
