namespace Obrotro.Console.HDXMonitor.Models
{
    /// <summary>
    /// The states of the data manager. Each CollectData call moves it one step on from
    /// Initialize (or ReInitialize) to LoadingRequired, Loading and Collecting.
    /// </summary>
    public enum DataManagerState
    {
        /// <summary>
        /// Initialized; the providers have not been loaded.
        /// </summary>
        Initialize,

        /// <summary>
        /// Finalized; the next CollectData call initializes the providers again.
        /// </summary>
        ReInitialize,

        /// <summary>
        /// The providers are ready to load.
        /// </summary>
        LoadingRequired,

        /// <summary>
        /// The providers are loading.
        /// </summary>
        Loading,

        /// <summary>
        /// The providers have loaded and are refreshed on each CollectData call.
        /// </summary>
        Collecting,

        /// <summary>
        /// The providers could not be initialized.
        /// </summary>
        InitializeFailed,

        /// <summary>
        /// No provider could read its data from the machine.
        /// </summary>
        LoadFailed,

        /// <summary>
        /// The providers could not be finalized.
        /// </summary>
        UninitializeFailed
    }

    /// <summary>
    /// The kind of an attribute.
    /// </summary>
    public enum AttributeItemState
    {
        /// <summary>
        /// A value of the session, which the alert rules judge.
        /// </summary>
        Ok,

        /// <summary>
        /// A value of the machine, shown for information.
        /// </summary>
        Info
    }

    /// <summary>
    /// A named value of a channel.
    /// </summary>
    public class ProviderAttributeInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProviderAttributeInfo"/> class.
        /// </summary>
        /// <param name="state">The kind of attribute.</param>
        /// <param name="name">The display name.</param>
        /// <param name="value">The value as text.</param>
        /// <param name="members">The names of the properties the value was read from.</param>
        public ProviderAttributeInfo(AttributeItemState state, string name, string value, string[] members)
        {
            State = state;
            Name = name;
            Value = value;
            Members = members;
        }

        /// <summary>
        /// Gets the kind of attribute.
        /// </summary>
        public AttributeItemState State { get; private set; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the value as text.
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Gets the names of the properties the value was read from.
        /// </summary>
        public string[] Members { get; private set; }

        /// <summary>
        /// Gets or sets the error level the alert rules gave the value.
        /// </summary>
        public int ErrorLevel { get; set; }

        /// <summary>
        /// Gets or sets the URL of the article about the value.
        /// </summary>
        public string URL { get; set; }
    }

    /// <summary>
    /// One "Name: Value" line of the summary of a channel.
    /// </summary>
    public class ProviderSummaryInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProviderSummaryInfo"/> class.
        /// </summary>
        /// <param name="text">The line.</param>
        /// <param name="errorLevel">The error level of the value.</param>
        public ProviderSummaryInfo(string text, int errorLevel)
        {
            Text = text;
            ErrorLevel = errorLevel;
        }

        /// <summary>
        /// Gets the line, "Name: Value".
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Gets the error level of the value.
        /// </summary>
        public int ErrorLevel { get; private set; }
    }
}
