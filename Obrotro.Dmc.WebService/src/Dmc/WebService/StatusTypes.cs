/*
 * Declares status levels for broker licenses, broker and hypervisor, each with Ok as value 0, plus
 * an ErrorReason enum.
 */
namespace Obrotro.Dmc.WebService
{
    public enum BrokerLicensesStatus
    {
        Ok,
        Alert,
        Alarm
    }

    public enum BrokerStatus
    {
        Ok,
        Failed
    }

    public enum HypervisorStatus
    {
        Ok,
        Bad,
        Critical
    }

    public enum ErrorReason
    {
        Reason1,
        Reason2
    }
}
