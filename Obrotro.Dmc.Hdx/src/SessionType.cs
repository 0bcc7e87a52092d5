/*
 * Lists the three session kinds, VDI, RDS and IMA, as enum values.
 */
namespace Obrotro.Dmc.Hdx
{
    public enum SessionType
    {
        VDI,
        RDS,
        IMA
    }
}
