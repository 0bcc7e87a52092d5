/*
 * Logs a user on and off and returns the current LogOnSession. LogOn takes the password as a
 * SecureString, and Cleanup is given the ASP.NET session state.
 */
using System.Security;
using System.Web.SessionState;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Represents a factory for log-on sessions.
    /// </summary>
    public interface ILogOnSessionFactory
    {
        void LogOn(string userId, SecureString password, string domain, string locale, string utcOffset);

        void LogOff();

        LogOnSession GetCurrent();

        LogOnSession TryGetCurrent();

        bool  IsXsrfTokenValid {get; }

        void Cleanup(HttpSessionState session);
    
    }
}
