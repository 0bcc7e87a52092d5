using System;
using System.Globalization;

namespace Obrotro.Console.HDXMonitor.Models.CSharp
{
    /// <summary>
    /// How serious an alert is. The numbers are the error levels the console compares with: 7 and
    /// above is an error, 4 and above a warning.
    /// </summary>
    public enum AlertLevel
    {
        /// <summary>
        /// A hint to the administrator.
        /// </summary>
        Hint = 1,

        /// <summary>
        /// A warning.
        /// </summary>
        Warning = 4,

        /// <summary>
        /// An error.
        /// </summary>
        Error = 7
    }

    /// <summary>
    /// How a rule compares a value with its threshold.
    /// </summary>
    internal enum AlertCondition
    {
        /// <summary>
        /// The value is a number above the threshold.
        /// </summary>
        Above,

        /// <summary>
        /// The value is a number below the threshold.
        /// </summary>
        Below,

        /// <summary>
        /// The value is the threshold text, ignoring case.
        /// </summary>
        EqualTo
    }

    /// <summary>
    /// An alert raised by a rule on a value of a channel.
    /// </summary>
    public class Alert
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Alert"/> class.
        /// </summary>
        /// <param name="rule">The rule that raised it.</param>
        /// <param name="member">The property the value was read from.</param>
        /// <param name="attributeName">The display name of the value.</param>
        /// <param name="value">The value.</param>
        internal Alert(AlertRule rule, string member, string attributeName, string value)
        {
            Member = member;
            Level = rule.Level;
            NetworkQuality = rule.NetworkQuality;
            URL = rule.Url;
            AttributeName = attributeName;
            Value = value;
            Condition = rule.Describe();
            Text = string.IsNullOrEmpty(rule.Text) ? null : string.Format(CultureInfo.CurrentCulture, rule.Text, value, rule.Threshold);
        }

        /// <summary>
        /// Gets the level.
        /// </summary>
        public AlertLevel Level { get; private set; }

        /// <summary>
        /// Gets the text of the rule, or null when the rule has none.
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Gets the URL of the article about the alert, or null.
        /// </summary>
        public string URL { get; private set; }

        /// <summary>
        /// Gets the property the value was read from.
        /// </summary>
        internal string Member { get; private set; }

        /// <summary>
        /// Gets the display name of the value.
        /// </summary>
        internal string AttributeName { get; private set; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        internal string Value { get; private set; }

        /// <summary>
        /// Gets the condition that was met, for example "above 300".
        /// </summary>
        internal string Condition { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the alert is about the quality of the network.
        /// </summary>
        internal bool NetworkQuality { get; private set; }

        /// <summary>
        /// Builds a message from the value and the condition, for alerts whose rule has no text.
        /// </summary>
        /// <returns>For example "Latency (ms) is 450 (above 300)".</returns>
        public string GenerateMessage()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} is {1} ({2})", AttributeName, Value, Condition);
        }
    }

    /// <summary>
    /// A rule that raises an alert when a value of a channel meets a condition.
    /// </summary>
    internal sealed class AlertRule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlertRule"/> class.
        /// </summary>
        /// <param name="condition">How the value is compared.</param>
        /// <param name="threshold">The threshold, a number for Above and Below.</param>
        /// <param name="level">The level of the alert.</param>
        /// <param name="text">The alert text; {0} is the value, {1} the threshold. Null to generate one.</param>
        /// <param name="networkQuality">True if the rule is about the quality of the network.</param>
        public AlertRule(AlertCondition condition, string threshold, AlertLevel level, string text, bool networkQuality)
        {
            Condition = condition;
            Threshold = threshold;
            Level = level;
            Text = text;
            NetworkQuality = networkQuality;
        }

        /// <summary>
        /// Gets how the value is compared.
        /// </summary>
        public AlertCondition Condition { get; private set; }

        /// <summary>
        /// Gets the threshold.
        /// </summary>
        public string Threshold { get; private set; }

        /// <summary>
        /// Gets the level of the alert.
        /// </summary>
        public AlertLevel Level { get; private set; }

        /// <summary>
        /// Gets the alert text.
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Gets the URL of the article about the alert.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets a value indicating whether the rule is about the quality of the network.
        /// </summary>
        public bool NetworkQuality { get; private set; }

        /// <summary>
        /// Tells whether a value meets the condition. A value that is not a number never meets
        /// Above or Below.
        /// </summary>
        /// <param name="value">The value as text.</param>
        /// <returns>True if the alert is raised.</returns>
        public bool Matches(string value)
        {
            if (value == null)
            {
                return false;
            }

            if (Condition == AlertCondition.EqualTo)
            {
                return string.Equals(value.Trim(), Threshold, StringComparison.OrdinalIgnoreCase);
            }

            double number, limit;
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ||
                !double.TryParse(Threshold, NumberStyles.Float, CultureInfo.InvariantCulture, out limit))
            {
                return false;
            }

            return Condition == AlertCondition.Above ? number > limit : number < limit;
        }

        /// <summary>
        /// Describes the condition.
        /// </summary>
        /// <returns>For example "above 300".</returns>
        public string Describe()
        {
            switch (Condition)
            {
                case AlertCondition.Above:
                    return "above " + Threshold;
                case AlertCondition.Below:
                    return "below " + Threshold;
                default:
                    return "equal to " + Threshold;
            }
        }
    }
}
