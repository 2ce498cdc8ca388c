/*
 * Certificate kinds; Empty is 0, so it is the default value.
 */
namespace DataType
{
    public enum TipoCertificato
    {
        Empty,
        Invalidi,
        Malattia
    }
}
