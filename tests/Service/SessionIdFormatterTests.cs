/*
 * Checks the prefix SessionIdFormatter writes into a trace line: the thread id and the session
 * last set for that thread, so a second SetThreadInfo replaces the first, and "unknown" for a
 * thread never tagged.
 */
namespace Obrotro.Dmc.Tests.Service
{
    using System.Text;
    using System.Threading;
    using Obrotro.Dmc.WebService;
    using Xunit;

    public class SessionIdFormatterTests
    {
        [Fact]
        public void TraceLinesCarryTheThreadsSession()
        {
            int threadId = Thread.CurrentThread.ManagedThreadId;
            SessionIdFormatter.Instance.SetThreadInfo(threadId, "s1");
            SessionIdFormatter.Instance.SetThreadInfo(threadId, "s2");

            StringBuilder line = new StringBuilder();
            SessionIdFormatter.Instance.FormatTrace(line);
            Assert.Equal("[t:" + threadId + ", s:s2] ", line.ToString());

            // A thread never tagged is traced as unknown.
            string other = null;
            Thread thread = new Thread(() =>
            {
                StringBuilder otherLine = new StringBuilder();
                SessionIdFormatter.Instance.FormatTrace(otherLine);
                other = otherLine.ToString();
            });
            thread.Start();
            // Join makes the worker's write to other visible before the assertion reads it.
            thread.Join();
            Assert.EndsWith(", s:unknown] ", other);
        }
    }
}
