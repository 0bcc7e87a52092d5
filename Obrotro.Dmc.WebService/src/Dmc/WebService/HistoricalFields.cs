/*
 * Declares column names for historical connection failure, machine failure and session listings,
 * plus the time windows a historical search can use.
 */
namespace Obrotro.Dmc.WebService
{
    public enum HistoricalConnectionFailureField
    {
        AssociatedUserName,

        MachineName,

        DeliveryGroupName,

        FailureTime,

        FailureType,

        FailureReason
    }

    public enum HistoricalMachineFailureField
    {
        MachineName,

        DeliveryGroupName,

        FailureTime,

        FailureType,

        FailureReason
    }

    public enum HistoricalSearchTimeRange
    {
        /// <summary>
        /// LastHour is value 0, so default(HistoricalSearchTimeRange) is LastHour.
        /// </summary>
        LastHour,

        Last24Hours,

        Last7Days
    }

    public enum HistoricalSessionField
    {
        AssociatedUserName,

        MachineName,

        DeliveryGroupName,

        SessionStartTime,

        SessionEndTime,

        SessionDurationInMin
    }
}
