/*
 * Declares callback types: one receives a PIN, the other a certificate string plus a medico
 * identifier.
 */
using UtilityLib;

namespace SendMedClient
{
    public delegate void GetPin(string pin);
    
    public delegate void ReloadCertificato(string cert, string idMedico);
}
