using System;

namespace Obrotro.Dmc.Common.Plugin
{
    /// <summary>
    /// Marks a service contract interface that the web service loads as a plug-in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class PluginAttribute : Attribute
    {
    }
}
