[assembly: Xunit.TestCollectionOrderer("Obrotro.Dmc.Tests.Common.SettingsFirst", "Obrotro.Dmc.Tests")]

namespace Obrotro.Dmc.Tests.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xunit;
    using Xunit.Abstractions;

    /// <summary>
    /// Runs the "Settings" collection (the tests that read this assembly's appSettings) first: on Mono, once
    /// any test has run the service's System.Web code in this process, the appSettings come from the web
    /// configuration instead.
    /// </summary>
    public class SettingsFirst : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName == "Settings" ? 0 : 1).ThenBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }
}
