/*
 * Connection setting codes, including two draining modes; zero, Unknown, is the default.
 */
namespace Obrotro.Monitoring.Repository.Enums
{
    public enum WindowsConnectionSettingCode
    {
        Unknown = 0,
        LogonEnabled = 1,
        Draining = 2,
        DrainingUntilRestart = 3,
		LogonDisabled = 4
    }
}
