using System.Web;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Represents the HTTP response.
    /// </summary>
    public interface IHttpResponseSate
    {
        /// <summary>
        /// Adds a cookie to the outgoing response.
        /// </summary>
        void Add(HttpCookie cookieData);
    }
}
