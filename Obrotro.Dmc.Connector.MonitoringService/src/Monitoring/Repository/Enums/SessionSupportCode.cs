/*
 * Single- or multi-session support codes; zero, Unknown, is the default.
 */
namespace Obrotro.Monitoring.Repository.Enums
{
    public enum SessionSupportCode
    {
        Unknown = 0,
        SingleSession = 1,
        MultiSession = 2
    }
}
