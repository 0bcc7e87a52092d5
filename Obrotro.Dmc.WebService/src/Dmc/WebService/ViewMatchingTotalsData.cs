using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The number of items matching one saved view of a site (held by SiteViewsMatchingTotalsData).
    /// No code fills it yet, so it carries no members.
    /// </summary>
    [DataContract]
    public class ViewMatchingTotalsData
    {
    }
}
