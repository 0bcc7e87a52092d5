/*
 * Checks CommonConsoleDao against a session's search cache, keyed by a user's SID and holding that
 * user's searches. One test polls three times while one of two searches is still pending; the
 * other aborts a pending search.
 */
namespace Obrotro.Dmc.Tests.ServiceMachines
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Obrotro.Dmc.WebService;
    using Xunit;

    /// <summary>
    /// A user's resources across sites and farms are handed out as each search completes, through
    /// the session's search cache, and an abort cancels the searches.
    /// </summary>
    public class CommonConsoleDaoTests
    {
        [Fact]
        public void CompletedSearchesAreHandedOutOnceAndLoadingEndsWithTheLastOne()
        {
            var session = new LogOnSession { SitesById = new Dictionary<string, SiteInfo>(), FarmsById = new Dictionary<string, FarmInfo>() };
            var pending = new TaskCompletionSource<bool>();
            var done = Search(Task.FromResult(true), "farm1");
            var later = Search(pending.Task, "farm2");
            session.SearchCache["S-1-5-21-7"] = new List<AsyncObjectSearch> { done, later };
            var dao = new CommonConsoleDao(session);

            // Both of these calls run while farm2's search is pending: the first yields farm1's
            // session, the second nothing new, and both still report loading.
            UserVirtualResourcesData first = dao.GetUserVirtualResources("S-1-5-21-7");
            UserVirtualResourcesData again = dao.GetUserVirtualResources("S-1-5-21-7");
            // Completing the pending task lets the third call hand out farm2's session, end the
            // load and drop the SID's cache entry.
            pending.SetResult(true);
            UserVirtualResourcesData last = dao.GetUserVirtualResources("S-1-5-21-7");

            Assert.True(first.LoadInProgress);
            Assert.Equal("farm1", Assert.Single(first.IMAPublishedAppsSessions).FarmId);
            Assert.True(again.LoadInProgress);
            Assert.Empty(again.IMAPublishedAppsSessions);
            Assert.False(last.LoadInProgress);
            Assert.Equal("farm2", Assert.Single(last.IMAPublishedAppsSessions).FarmId);
            Assert.False(session.SearchCache.ContainsKey("S-1-5-21-7"));
        }

        [Fact]
        public void AbortCancelsTheUsersSearchesAndForgetsThem()
        {
            var session = new LogOnSession();
            var search = Search(new TaskCompletionSource<bool>().Task, "farm1");
            session.SearchCache["S-1-5-21-8"] = new List<AsyncObjectSearch> { search };

            new CommonConsoleDao(session).AbortUserVirtualResourcesRetrieval("S-1-5-21-8");

            // Abort signals cancellation through the search's own CancellationTokenSource.
            Assert.True(search.CancellationTokenSource.IsCancellationRequested);
            Assert.False(session.SearchCache.ContainsKey("S-1-5-21-8"));
        }

        /// <summary>
        /// Builds a search whose result holds one session of the given farm; whether it counts as
        /// finished depends only on task.
        /// </summary>
        private static AsyncObjectSearch Search(Task task, string farmId)
        {
            var data = new XAUserVirtualResourcesData();
            data.AppSessions.Add(new IMAVirtualResourceData { FarmId = farmId });
            return new AsyncObjectSearch { Task = task, XAUserVirtualResourcesData = data };
        }
    }
}
