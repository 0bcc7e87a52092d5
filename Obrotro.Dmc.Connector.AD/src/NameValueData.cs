/*
 * A mutable name/value pair, the element type of the GetUserDetails result.
 */
namespace Obrotro.Dmc.Connector
{
    public class NameValueData
    {
        public string Name
        {
            get;
            set;
        }
        public string Value
        {
            get;
            set;
        }
    }
}
