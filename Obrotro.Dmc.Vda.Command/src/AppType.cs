/*
 * Kinds of application a RunningApplication entry reports in ApplicationType.
 */
namespace Obrotro.Dmc.Vda.Command
{
    public enum AppType
    {
        Local,
        Hosted,
        AppV
    }
}
