namespace Obrotro.WmiProxyPlugin
{
    /// <summary>
    /// A call command of WMIProxyConfig.xml: the WMI namespace, class and method it invokes.
    /// </summary>
    public class WmiProxyCallCommandMap
    {
        /// <summary>
        /// Gets or sets the WMI namespace.
        /// </summary>
        public string Namespace { get; set; }

        /// <summary>
        /// Gets or sets the WMI class.
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// Gets or sets the method name.
        /// </summary>
        public string MethodName { get; set; }
    }
}
