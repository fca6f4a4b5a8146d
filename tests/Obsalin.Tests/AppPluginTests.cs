/*
 * Runs whole collections against the stub site, started once on a background thread at port 5380
 * with users.json beside the test binaries. Each test gets a new plug-in aimed at that site,
 * searching steel with every pause zeroed, and polls Session.IsProcessing to wait for the worker
 * thread. Parallel runs are off because FrmGdeRu.BaseUrl is a shared static.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class AppPluginTests
    {
        private readonly AppPlugin Plugin = new AppPlugin(new Account { Code = "acc", Id = "42" }, null);

        private AppSession Session => Plugin.FrmPlugin.Session;

        static AppPluginTests()
        {
            string users = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.json");
            new Thread(() => Site.Program.Main(new[] { "5380", users })) { IsBackground = true }.Start();
            // Gives the listener time to start; as a background thread, the endless server loop
            // won't keep the process alive.
            Thread.Sleep(500);
        }

        public AppPluginTests()
        {
            FrmGdeRu.BaseUrl = "http://127.0.0.1:5380";
            Session.SearchKeyword = "steel";
            var cfg = Session.Cfg;
            cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
        }

        // Starts a run, or finds one going, and waits for its end.
        private string[] Run()
        {
            Plugin.Start();
            for (int i = 0; i < 200 && Session.IsProcessing; i++) Thread.Sleep(50);
            Assert.False(Session.IsProcessing);
            return Session.Results.Select(lead => lead.Id).ToArray();
        }

        [Fact]
        public void NameIsTheCodeTheSeparatorAndTheId()
        {
            string name = Plugin.Name();
            Assert.StartsWith("acc", name);
            Assert.EndsWith("42", name);
            // 3 for acc plus 2 for 42 leaves one separator character.
            Assert.Equal(6, name.Length);
        }

        [Fact]
        public void ResetCountZeroesTheCounters()
        {
            Session.JmlInsert = 3;
            Session.JmlUpdate = 2;
            Session.JmlIgnored = 1;
            Plugin.ResetCount();
            Assert.Equal(new[] { 0, 0, 0 }, new[] { Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored });
        }

        [Fact]
        public void StartCollectsEachMatchingUserOnceAcrossPages()
        {
            var all = new[] { "1", "2", "3", "4", "5", "6", "7" };
            Assert.Equal(all, Run());
            Assert.Equal(all, Session.ListIds);
            Assert.Equal(7, Session.JmlInsert);
            // Pages of three: pages 1 to 3 give 3, 3 and 1, and empty page 4 ends the run.
            Assert.Equal(4, Session.Page);
        }

        /// <summary>
        /// The expected values mean users 2 and 7 have no phone; the second row also drops 4 and 6,
        /// whose numbers don't start +62812 or +62857.
        /// </summary>
        [Theory]
        [InlineData(true, "", "1 3 4 5 6", 2)]
        [InlineData(false, "812¦857", "1 3 5", 4)]
        public void OptionsIgnoreUsersWithoutPhoneOrWithOtherInitials(bool onlyHasPhone, string initials, string saved, int ignored)
        {
            Session.Cfg.IsSaveOnlyHasPhone = onlyHasPhone;
            Session.Cfg.PhoneFormat = "佺+62✡812-3456-7890";
            Session.Cfg.FilterPhoneInitial = initials;
            Assert.Equal(saved, string.Join(" ", Run()));
            Assert.Equal(ignored, Session.JmlIgnored);
        }

        [Fact]
        public void TargetLimitEndsTheRunAndResetCountLetsTheNextStartGoOn()
        {
            Session.TargetLimit = 2;
            Assert.Equal(new[] { "1", "2" }, Run());
            Plugin.ResetCount();
            // ResetCount zeroes JmlInsert but keeps results and queued user 3, so the second run
            // saves 3 and 4 and stops at 2 again.
            Assert.Equal(new[] { "1", "2", "3", "4" }, Run());
        }

        [Fact]
        public void AnUnreachableSiteEndsTheRunWithALoggedError()
        {
            FrmGdeRu.BaseUrl = "http://127.0.0.1:1";
            Assert.Empty(Run());
            // The refused first list request throws, and Collect logs the error before anything
            // else.
            Assert.StartsWith("Error", Session.Logs[0].Message);
        }

        [Fact]
        public void StopEndsARunInProgress()
        {
            Session.Cfg.IntervalNextPageMin = Session.Cfg.IntervalNextPageMax = 1;
            Plugin.Start();
            for (int i = 0; i < 200 && Session.Results.Count < 3; i++) Thread.Sleep(10);
            Plugin.Stop();
            Assert.Equal(new[] { "1", "2", "3" }, Run());
        }
    }
}
