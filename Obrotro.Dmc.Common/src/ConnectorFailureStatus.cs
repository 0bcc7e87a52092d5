using System;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Failure record for one address: the address is skipped until FailureTime plus RetryPeriod
    /// has passed.
    /// </summary>
    public class ConnectorFailureStatus
    {
        /// <summary>
        /// Creates a new instance of ConnectorFailureStatus.
        /// </summary>
        /// <param name="failureTime">The time of failure.</param>
        /// <param name="retryPeriod">The retry period.</param>
        public ConnectorFailureStatus(DateTime failureTime, TimeSpan retryPeriod)
        {
            this.FailureTime = failureTime;
            this.RetryPeriod = retryPeriod;
        }

        public DateTime FailureTime { get; set; }
        public TimeSpan RetryPeriod { get; set; }
    }
}
