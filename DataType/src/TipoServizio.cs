/*
 * Service kinds; SUBMIT is 0, the default SMSResponse uses.
 */
namespace DataType
{
    public enum TipoServizio
    {
        SUBMIT,
        ANNULL,
        RETTIF
    }
}
