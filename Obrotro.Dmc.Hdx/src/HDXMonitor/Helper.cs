using System;
using System.Configuration;
using Unity;

namespace Obrotro.Console.HDXMonitor.Models.Helper
{
    /// <summary>
    /// The log the HDX monitor writes to.
    /// </summary>
    public interface IMonitorLog
    {
        /// <summary>
        /// Initializes the log from a configuration.
        /// </summary>
        /// <param name="logConfig">The configuration.</param>
        /// <param name="LogToFileName">The log file name.</param>
        void Init(Configuration logConfig, string LogToFileName);

        /// <summary>
        /// Logs an error.
        /// </summary>
        /// <param name="message">The message, or null.</param>
        /// <param name="e">The exception.</param>
        void LogError(string message, Exception e);

        /// <summary>
        /// Logs a message.
        /// </summary>
        /// <param name="message">The message, a format string when args are given.</param>
        /// <param name="args">The values, if any.</param>
        void LogMessage(string message, params object[] args);
    }

    /// <summary>
    /// Gives the HDX monitor classes the log registered in a container.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// The container the log is resolved from.
        /// </summary>
        private static IUnityContainer container;

        /// <summary>
        /// Sets the container the log is resolved from.
        /// </summary>
        /// <param name="unityContainer">A container with an <see cref="IMonitorLog"/> registered.</param>
        public static void SetContainer(IUnityContainer unityContainer)
        {
            container = unityContainer;
        }

        /// <summary>
        /// Logs an error; nothing is written before a container is set.
        /// </summary>
        /// <param name="message">The message, or null.</param>
        /// <param name="e">The exception.</param>
        public static void LogError(string message, Exception e)
        {
            IUnityContainer current = container;
            if (current != null)
            {
                current.Resolve<IMonitorLog>().LogError(message, e);
            }
        }

        /// <summary>
        /// Logs a message; nothing is written before a container is set.
        /// </summary>
        /// <param name="message">The message, a format string when args are given.</param>
        /// <param name="args">The values, if any.</param>
        public static void LogMessage(string message, params object[] args)
        {
            IUnityContainer current = container;
            if (current != null)
            {
                current.Resolve<IMonitorLog>().LogMessage(message, args);
            }
        }
    }
}
