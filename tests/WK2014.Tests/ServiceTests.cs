/*
 * Runs the app's update managers and service calls end to end against the server that
 * ServerFixture starts. The class belongs to the "server" collection, so the server is shared and
 * stops only after all of its tests. Two helpers turn the managers' UpdateFinished events into
 * return values. RunUpdate reads the result right after Update returns, so it only sees an event
 * raised during that call. RunNewsUpdate waits on a signal for up to 30 seconds. The last test
 * stops the server and restarts it in a finally block so later tests still find it running.
 */
using System;
using System.Linq;
using System.Threading;
using WK2014.BL;
using WK2014.BL.Managers;
using WK2014.DAL;
using WK2014.DL;
using WK2014.SAL;
using Xunit;

namespace WK2014.Tests
{
    /// <summary>
    /// The core's update jobs and service calls against the replacement server.
    /// </summary>
    [Collection("server")]
    public class ServiceTests
    {
        public ServiceTests()
        {
            // Touching the fixture runs its static setup, so the proxy, the database folder and
            // the server exist before any test body runs.
            ServerFixture.Use();
        }

        private static UpdateFinishedEventArgs RunUpdate()
        {
            UpdateFinishedEventArgs result = null;
            // The cast assumes the event always carries UpdateFinishedEventArgs; any other args
            // type throws InvalidCastException inside the handler.
            EventHandler handler = (s, e) => result = (UpdateFinishedEventArgs)e;
            UpdateManager.UpdateFinished += handler;
            UpdateManager.Update();
            // The events are static, so unsubscribing after each run stops handlers from earlier
            // runs from piling up and overwriting later results.
            UpdateManager.UpdateFinished -= handler;
            return result;
        }

        private static NewsUpdateFinishedEventArgs RunNewsUpdate()
        {
            var done = new ManualResetEventSlim();
            NewsUpdateFinishedEventArgs result = null;
            EventHandler handler = (s, e) => { result = (NewsUpdateFinishedEventArgs)e; done.Set(); };
            NewsManager.UpdateFinished += handler;
            NewsManager.Update(true);
            // On timeout Wait returns false without throwing, so result stays null. A caller that
            // reads Success then fails with NullReferenceException.
            done.Wait(TimeSpan.FromSeconds(30));
            NewsManager.UpdateFinished -= handler;
            return result;
        }

        [Fact]
        public void UpdateFillsCmsTablesAndSkipsUnchangedOnes()
        {
            var first = RunUpdate();
            Assert.True(first.Success);
            Assert.Contains(DataManager.GetMenuItems(), m => m.Type == ScreenType.HOME);
            Assert.True(Database.CountTable<Speelstad>() > 0);
            Assert.NotNull(DataManager.GetDeelnemerCode("NED"));
            Assert.NotEqual("stadion", "stadion".Translate());

            // A second run against the same server data is expected to succeed but report that
            // nothing changed.
            var second = RunUpdate();
            Assert.True(second.Success);
            Assert.False(second.DataChanged);
        }

        [Fact]
        public void NewsUpdateStoresTheFeedNewestFirst()
        {
            var args = RunNewsUpdate();
            Assert.True(args.Success);
            var news = NewsManager.Get(args.FeedId);
            Assert.True(news.Count >= 6);
            // Only the first two items are compared to check the newest-first order.
            Assert.True(news[0].Published >= news[1].Published);
            Assert.False(String.IsNullOrEmpty(news[0].Image));
            // The item's Html is expected to contain the title in its HTML-encoded form.
            Assert.Contains(System.Net.WebUtility.HtmlEncode(news[0].Title), news[0].Html);
        }

        [Fact]
        public void DataCacheStoresCompetitionsMatchesAndRankings()
        {
            Assert.True(AppData.CreateDataCache(false).Wait().Result);
            Assert.Contains(DataManager.GetCompetitionsGroup(), c => c.Klasse == "Achtste finales");
            Assert.NotEmpty(DataManager.GetMatchesNederland());
            var group = DataManager.GetCompetitions().First(c => c.Klasse.StartsWith("Groep"));
            Assert.Equal("1", DataManager.GetRankingCompetition(group.CompNummer)[0].Positie);
            var knockout = DataManager.GetCompetitions().First(c => c.Klasse == "Achtste finales");
            Assert.StartsWith("achtste finale 1", DataManager.GetMatchesCompetition(knockout.CompNummer, MatchState.Program).OrderBy(m => m.Datum).First().FaseMatchNumber);
        }

        [Fact]
        public void MatchServiceCallsReturnReportTodayAndCompetition()
        {
            var report = AppData.GetMatchReport("7").Wait().Result;
            Assert.True(report.HasEvents);
            Assert.True(report.HasMessages);
            Assert.True(report.HasLineUp);
            Assert.True(report.HasStatistics);
            // Match 2 is expected to have no events, line-up or statistics; its messages are not
            // checked.
            var none = AppData.GetMatchReport("2").Wait().Result;
            Assert.False(none.HasEvents || none.HasLineUp || none.HasStatistics);

            // The fixture set match 1's date to today, so this expects it to be the only match
            // returned for today.
            Assert.Equal(new[] { "1" }, AppData.GetMatchesToday().Wait().Result.Select(m => m.WedstrijdNummer));

            var comp = AppData.GetMatchesByCompetition("1002").Wait().Result;
            Assert.NotEmpty(comp);
            Assert.All(comp, m => Assert.Equal("1002", m.CompNummer));
        }

        [Fact]
        public void YoutubeFeedIsReadThroughTheRestClient()
        {
            var data = JsonParser.Default.GetYoutubeData(null);
            // Expects a single page of 3 items while the reported total is at least 4.
            Assert.Equal(3, data.items.Count);
            Assert.True(data.totalItems >= 4);
        }

        [Fact]
        public void ServerDownFailsTheUpdateAndKeepsStoredNews()
        {
            // A successful news update first ensures there is stored news to compare against once
            // the server is down.
            Assert.True(RunNewsUpdate().Success);
            int stored = DataManager.GetNewsAll().Count;
            ServerFixture.Stop();
            try
            {
                Assert.False(RunUpdate().Success);
                // The result is ignored; the test only checks that a failed news update leaves the
                // stored news count unchanged.
                RunNewsUpdate();
                Assert.Equal(stored, DataManager.GetNewsAll().Count);
            }
            finally
            {
                // Runs even when an assertion fails, restarting the server on the same port and
                // data folder for the remaining tests.
                ServerFixture.Start();
            }
        }
    }
}
