/*
 * Sorts the alerts a monitor provider has triggered into error, warning and hint lists of
 * MessageData, and keeps a total count. One constructor takes ready-made lists. The other asks a
 * MonitorDataManager for the provider's triggered alerts. When the UI culture is not English, it
 * also gathers English message texts by briefly switching the thread culture and re-evaluating
 * expressions.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading;
using Obrotro.Console.HDXMonitor.Models;
using Obrotro.Console.HDXMonitor.Models.CSharp;
using Obrotro.Console.HDXMonitor.Models.Providers;
using Obrotro.Dmc.Resources.Hdx;

namespace Obrotro.Dmc.Hdx
{
    public class ChannelAlertHelper
    {
        public ChannelAlertHelper(Collection<MessageData> errors, Collection<MessageData> warnings, Collection<MessageData> hints)
        {
            // Count is the sum of the three lists at construction time, so later additions to the
            // passed collections do not change it.
            Count = errors.Count + warnings.Count + hints.Count;
            this.Errors = errors;
            this.Warnings = warnings;
            this.Hints = hints;
        }

        public ChannelAlertHelper(MonitorDataManager manager, Type providerType)
        {
            BaseDataProvider provider = manager.GetProvider(providerType);
            this.Errors = new Collection<MessageData>();
            this.Warnings = new Collection<MessageData>();
            this.Hints = new Collection<MessageData>();

            var networkQuality = (providerType == typeof(NetworkDataProvider));
            var alerts = manager.GetTriggeredAlertsForProvider(provider, null, networkQuality);
            var messages = new string[alerts.Length];

            // Currently, base English messages are translated instead of the alerts so that
            // translations are done in a single place. This could be seen as a workaround until
            // alert translations are implemented.
            CultureInfo currentUiCulture = Thread.CurrentThread.CurrentUICulture;
            // Under an English UI culture this block is skipped and every entry of messages stays
            // null. Otherwise the culture is switched to "en" and expressions are re-evaluated, so
            // the second query returns English texts. messages[i] is paired with alerts[i] by
            // index, so both queries must return the alerts in the same order.
            if (!currentUiCulture.Name.StartsWith("en", StringComparison.CurrentCultureIgnoreCase))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                manager.EvaluateExpressions();
                var baseAlerts = manager.GetTriggeredAlertsForProvider(provider, null, networkQuality);
                for (int i = 0; i < baseAlerts.Length; i++)
                {
                    messages[i] = string.IsNullOrEmpty(baseAlerts[i].Text) ? baseAlerts[i].GenerateMessage() : baseAlerts[i].Text;
                }
                // Restoring the culture and evaluating again returns the manager's alert state to
                // the user's language.
                Thread.CurrentThread.CurrentUICulture = currentUiCulture;
                manager.EvaluateExpressions();
            }
            for (var i = 0; i < alerts.Length; i++)
            {
                var alert = alerts[i];
                // Levels are checked from the highest down, so each alert lands in exactly one
                // list; an alert below Hint goes into none.
                if (alert.Level >= AlertLevel.Error)
                {
                    this.Errors.Add(new MessageData(alert, messages[i]));
                }
                else if (alert.Level >= AlertLevel.Warning)
                {
                    this.Warnings.Add(new MessageData(alert, messages[i]));
                }
                else if (alert.Level >= AlertLevel.Hint)
                {
                    this.Hints.Add(new MessageData(alert, messages[i]));
                }
            }

            // Counts every triggered alert, including any below Hint that was put in no list.
            this.Count = alerts.Length;
        }

        public Collection<MessageData> Errors { get; private set; }

        public Collection<MessageData> Warnings { get; private set; }

        public Collection<MessageData> Hints { get; private set; }

        public int Count { get; private set; }
    }
}
