using System.Globalization;

namespace Obrotro.Dmc.Resources.Service
{
    /// <summary>
    /// Looks up the end-user messages (EndUserMessages resources) by name in a given culture, for
    /// text that must follow the caller's language rather than the server's.
    /// </summary>
    public static class EndUserResourceBundle
    {
        /// <summary>
        /// Gets a message in the given culture, falling back to the neutral text.
        /// </summary>
        /// <param name="name">The resource name.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The message, or null for an unknown name.</returns>
        public static string GetString(string name, CultureInfo culture)
        {
            return EndUserMessages.ResourceManager.GetString(name, culture);
        }
    }
}
