/*
 * One search hit: its directory path and its attribute collection.
 */
namespace Obrotro.Dmc.Connector
{
    public interface ISearchResult
    {
        string Path
        {
            get;
        }

        IResultPropertyCollection Properties
        {
            get;
        }
    }
}
