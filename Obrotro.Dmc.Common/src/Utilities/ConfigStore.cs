using System;
using System.Configuration;
using System.Globalization;
using System.Text;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Typed reads of the application's appSettings. A setting that is absent, or that does not
    /// parse as the type asked for, gives the default value passed by the caller.
    /// </summary>
    public static class ConfigStore
    {
        /// <summary>
        /// Reads a string setting.
        /// </summary>
        /// <param name="key">The setting name.</param>
        /// <returns>The value, or null when the setting is absent.</returns>
        public static string GetStringValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Reads a string setting.
        /// </summary>
        /// <param name="key">The setting name.</param>
        /// <param name="defaultValue">The value returned when the setting is absent.</param>
        /// <returns>The value.</returns>
        public static string GetStringValue(string key, string defaultValue)
        {
            return GetStringValue(key) ?? defaultValue;
        }

        /// <summary>
        /// Reads a string setting that may be stored encrypted.
        /// </summary>
        /// <param name="key">The setting name.</param>
        /// <param name="defaultValue">The value returned when the setting is absent.</param>
        /// <param name="encrypted">True if the setting holds the base-64 text of data encrypted by
        /// <see cref="CryptoHelper"/> from the value's UTF-16 bytes.</param>
        /// <returns>The value, decrypted when <paramref name="encrypted"/> is true.</returns>
        public static string GetStringValue(string key, string defaultValue, bool encrypted)
        {
            string value = GetStringValue(key);
            if (value == null)
            {
                return defaultValue;
            }

            if (!encrypted)
            {
                return value;
            }

            return Encoding.Unicode.GetString(CryptoHelper.DecryptData(Convert.FromBase64String(value)));
        }

        /// <summary>
        /// Reads an integer setting.
        /// </summary>
        /// <param name="key">The setting name.</param>
        /// <param name="defaultValue">The value returned when the setting is absent or not an integer.</param>
        /// <returns>The value.</returns>
        public static int GetIntValue(string key, int defaultValue)
        {
            int value;
            string text = GetStringValue(key);
            if (text != null && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            LogDefault(key, text, defaultValue);
            return defaultValue;
        }

        /// <summary>
        /// Reads a boolean setting ("true" or "false", in any case).
        /// </summary>
        /// <param name="key">The setting name.</param>
        /// <param name="defaultValue">The value returned when the setting is absent or not a boolean.</param>
        /// <returns>The value.</returns>
        public static bool GetBooleanValue(string key, bool defaultValue)
        {
            bool value;
            string text = GetStringValue(key);
            if (text != null && bool.TryParse(text.Trim(), out value))
            {
                return value;
            }

            LogDefault(key, text, defaultValue);
            return defaultValue;
        }

        /// <summary>
        /// Reads an enumeration setting by member name, in any case.
        /// </summary>
        /// <typeparam name="T">The enumeration type.</typeparam>
        /// <param name="key">The setting name.</param>
        /// <param name="defaultValue">The value returned when the setting is absent or names no member.</param>
        /// <returns>The value.</returns>
        public static T GetEnumValue<T>(string key, T defaultValue) where T : struct
        {
            T value;
            string text = GetStringValue(key);
            if (text != null && Enum.TryParse<T>(text.Trim(), true, out value) && Enum.IsDefined(typeof(T), value))
            {
                return value;
            }

            LogDefault(key, text, defaultValue);
            return defaultValue;
        }

        private static void LogDefault(string key, string text, object defaultValue)
        {
            if (text != null)
            {
                Log.TraceErr("Setting {0} has the value '{1}', which is not valid; using {2}.", key, text, defaultValue);
            }
        }
    }
}
