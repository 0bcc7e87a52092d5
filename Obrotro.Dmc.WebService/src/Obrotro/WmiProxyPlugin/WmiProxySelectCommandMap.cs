namespace Obrotro.WmiProxyPlugin
{
    /// <summary>
    /// A select command of WMIProxyConfig.xml: the WMI namespace and class it reads.
    /// </summary>
    public class WmiProxySelectCommandMap
    {
        /// <summary>
        /// Gets or sets the WMI namespace.
        /// </summary>
        public string Namespace { get; set; }

        /// <summary>
        /// Gets or sets the WMI class.
        /// </summary>
        public string ClassName { get; set; }
    }
}
