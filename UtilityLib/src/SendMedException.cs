using System;

namespace UtilityLib
{
    /// <summary>
    /// Errore applicativo di SendMed. ErrorCode porta "NOME:numero" di DataType.ErrorCode.
    /// </summary>
    public class SendMedException : Exception
    {
        public SendMedException(string message) : base(message)
        {
        }

        public string ErrorCode { get; set; }
    }
}
