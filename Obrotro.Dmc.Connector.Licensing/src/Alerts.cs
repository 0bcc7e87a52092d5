namespace Obrotro.Dmc.Connector.Licensing
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// The alerts a licence server reports for one product, edition and licensing model.
    /// </summary>
    public class Alerts
    {
        /// <summary>
        /// Initializes an empty list of alerts, as for a server that cannot report alerts.
        /// </summary>
        public Alerts()
        {
            this.AlertList = new Collection<Wcf.TypeMessage>();
        }

        /// <summary>
        /// Initializes the alerts from the licence server's reply.
        /// </summary>
        /// <param name="result">Reply of the WSLGetAlertsRequest.</param>
        public Alerts(Wcf.WSLGetAlertsResult result)
            : this()
        {
            // A reply without messages gives an empty list.
            if (result.messages != null)
            {
                foreach (Wcf.TypeMessage message in result.messages)
                {
                    this.AlertList.Add(message);
                }
            }
        }

        /// <summary>
        /// Gets the alerts, each with its level, priority, action and details.
        /// </summary>
        public Collection<Wcf.TypeMessage> AlertList { get; private set; }
    }
}
