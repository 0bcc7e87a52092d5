using System.Web;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Represents the HTTP session state.
    /// </summary>
    public interface IHttpSessionState
    {
        /// <summary>
        /// Ends the current session.
        /// </summary>
        void Abandon();

        object this[string name] { get; set; }

        /// <summary>
        /// Check SessionExists before relying on SessionID or stored values.
        /// </summary>
        string SessionID { get; }

        bool SessionExists { get; }
    }
}
