/*
 * Drives the app end to end by sending text commands to one shared Phone and checking the text
 * each command returns with substring and regex asserts: screen dumps, analytics lines and
 * launched intents. Home restarts the app and closes the splash banner. Menu opens the left menu
 * and picks a row. Until polls for a text, and RowOf finds a list row in a dump. The phone is
 * static, so app state carries from one test to the next, and each test starts by restarting it.
 * Several tests rewrite files under ServerFixture.DataDir to change what the server returns.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using wk2014.device;
using Xunit;

namespace WK2014.Tests
{
    /// <summary>
    /// Each job of the app driven on the stand-in phone, as a user types it, against the replacement server.
    /// </summary>
    [Collection("server")]
    public class AppJobsTests
    {
        /// <summary>
        /// Static and built once, so all tests in this class share one app and whatever screen the
        /// previous test left it on.
        /// </summary>
        private static readonly Phone phone = new Phone(null);

        public AppJobsTests()
        {
            // xUnit builds a new instance of the class for each test, so this runs before every
            // test, not once per class.
            ServerFixture.Use();
        }

        private static string Run(string command)
        {
            // Every command goes through the one phone, and the text it returns is what the
            // asserts search.
            return phone.Run(command);
        }

        /// <summary>The screen once it shows this text, looked at every second for at most 20 seconds.</summary>
        private static string Until(string text)
        {
            // The screen is read once before any wait, so a text that is already showing costs no
            // delay. After 20 one-second waits the last screen is returned even without the text,
            // so the caller's Contains assert fails and shows that screen. Example: a text that
            // appears after 3 seconds gives three waits and four reads.
            string screen = Run("screen");
            for (int i = 0; i < 20 && !screen.Contains(text); i++)
            {
                Run("wait 1");
                screen = Run("screen");
            }
            return screen;
        }

        /// <summary>Starts (again) from the launcher, waits for the data to load and closes the splash banner.</summary>
        private static string Home()
        {
            // Restarting from the launcher gives every test the same starting screen, whatever the
            // previous test left open.
            phone.Start();
            Until("Button btnDoorgaan");
            // Returns the output of the tap, which ScreenSwitchesAndMenusSendTranslatedAppViews
            // checks for the Home app view.
            return Run("tap btnDoorgaan");
        }

        private static string Menu(int row)
        {
            // Opens the left menu on every call before picking the row (row 0 is Home, as the menu
            // test shows). Returns the output of the item command so callers can check the app
            // view it logs.
            Run("tap leftMenuButton");
            return Run("item MenuList " + row);
        }

        /// <summary>The number of the first list row whose views show all these texts.</summary>
        private static int RowOf(string screen, params string[] texts)
        {
            // Splitting on a capturing group keeps the captured numbers in the result, so the dump
            // alternates text and row numbers: "top row 0: A row 1: B" gives ["top ", "0", " A ",
            // "1", " B"]. Bodies sit at even indexes from 2, each with its number just before it,
            // and index 0, the text above the first row, is skipped. A body ends at the next row
            // marker, so all texts must appear within one row. -1 means no row matched.
            var rows = Regex.Split(screen, @"row (\d+):");
            for (int i = 2; i < rows.Length; i += 2)
                if (texts.All(rows[i].Contains))
                    return int.Parse(rows[i - 1]);
            return -1;
        }

        [Fact]
        public void StartLoadsDataShowsTheBannerThenHome()
        {
            phone.Start();
            var banner = Until("SplashBanner");
            Assert.Contains("SplashBanner", banner);
            Assert.Contains("banners/splash_android.png", banner);
            Assert.Contains("Button btnDoorgaan \"sluiten\"", banner);
            // Waiting six seconds with the banner still open lets the app go on to MainActivity,
            // whose start is logged in the output of the wait; the home score pager then shows.
            Assert.Contains("analytics: start wk2014.droid.MainActivity", Run("wait 6"));
            Assert.Contains("ViewPager scoreViewPager", Run("screen"));

            // Back on the banner leaves the app, and its countdown then opens nothing
            phone.Start();
            Until("SplashBanner");
            Assert.Contains("app closed", Run("back"));
            // The same six-second wait that opened MainActivity above now logs no start.
            Assert.DoesNotContain("MainActivity", Run("wait 6"));
        }

        [Fact]
        public void HomeShowsMatchesNewsVideosAndBanner()
        {
            Home();
            var home = Run("screen");
            // Home shows 4 score pages, and after resultTab the same pager holds 5. Unplayed
            // scores, written -:-, appear on the program tab only.
            Assert.Contains("ViewPager scoreViewPager pages=4", home);
            Assert.Contains("TextView guestLandText \"nederland\"", home);
            Assert.Contains("ViewPager newsViewPager pages=5", home);
            // Regex.Matches counts the video thumbnails, so exactly three must show, not at least
            // three.
            Assert.Equal(3, Regex.Matches(home, "ImageView wn_image image=http://img.youtube.com/").Count);
            Assert.Contains("WebView homeBanner html=\"img http://data.supporters.example/upload/banners/home_android.png", home);

            Run("tap programTab");
            Assert.Contains("score_text \"-:-\"", Run("screen"));
            Run("tap resultTab");
            var results = Run("screen");
            Assert.Contains("ViewPager scoreViewPager pages=5", results);
            Assert.DoesNotContain("score_text \"-:-\"", results);

            Assert.Contains("analytics: start wk2014.droid.NewsDetailActivity", Run("tap news_item_title"));
            Assert.Contains("WebView webview html=", Run("screen"));
            Run("back");
            // A video thumbnail opens no app screen; it hands the YouTube watch URL to an outside
            // app with a VIEW intent, reported as an external line.
            Assert.Contains("external: android.intent.action.VIEW http://www.youtube.com/watch?v=", Run("tap wn_image 1"));
        }

        [Fact]
        public void LeftMenuSwitchesScreenAndMarksTheRow()
        {
            Home();
            Assert.Contains("analytics: appview Menu", Run("tap leftMenuButton"));
            var menu = Run("screen");
            Assert.Contains("ImageView icon image=http://data.sample.example/upload/home.png", menu);
            // Row 0, Home, is marked while the home screen is open. After row 1 is picked, the
            // menu closes, and reopening it shows row 1 marked.
            Assert.Matches(@"row 0:\s+LinearLayout selected", menu);
            Run("item MenuList 1");
            var news = Run("screen");
            Assert.Contains("TextView titleText \"nieuws\"", news);
            // The trailing newline makes this match only a view named exactly leftMenu, not one
            // whose name merely starts with it, such as leftMenuButton.
            Assert.DoesNotContain("RelativeLayout leftMenu\n", news);
            Run("tap leftMenuButton");
            Assert.Matches(@"row 1:\s+LinearLayout selected", Run("screen"));
        }

        [Fact]
        public void LiveMenuShowsTodaysMatchesAndOpensTheReport()
        {
            Home();
            // The Live menu lists today's matches, one here. A refresh prints refreshing, and row
            // 0 opens that match's report, waited for until its home country shows.
            Assert.Contains("analytics: appview Live", Run("tap righMenuButton"));
            var live = Run("screen");
            Assert.Contains("ListView live_form_list rows=1", live);
            Assert.Contains("refreshing", Run("refresh swiperefresh"));
            Assert.Contains("analytics: start wk2014.droid.MatchReportSwipeActivity", Run("item live_form_list 0"));
            Assert.Contains("TextView HomeLandText \"brazilië\"", Until("TextView HomeLandText \"brazilië\""));
        }

        [Fact]
        public void NewsListRefreshesAndOpensTheTappedEntry()
        {
            Home();
            Menu(1);
            var list = Run("screen");
            // Row 4 of the news list is a banner, not an entry, so tapping it opens no detail
            // screen.
            Assert.Equal(4, RowOf(list, "WebView bannerview"));
            Assert.DoesNotContain("NewsSwipeDetailActivity", Run("item newsList 4"));

            // The feed file is edited on the server's disk. Inserting before the first <item>
            // makes the new entry first in the feed, so after a refresh it is row 0, shown
            // lowercased, which is why RowOf searches lowercase text.
            var feed = Path.Combine(ServerFixture.DataDir, "rss", "wk2014.xml");
            var xml = File.ReadAllText(feed);
            int first = xml.IndexOf("<item>");
            File.WriteAllText(feed, xml.Insert(first, "<item><title>Oranje traint in Sao Paulo</title><link>http://news.example/oranje</link><description>Laatste training.</description><enclosure url=\"http://news.example/images/7.jpg\" type=\"image/jpeg\"/><pubDate>Sun, 13 Jul 2014 20:00:00 +0000</pubDate></item>"));
            Assert.Contains("refreshing", Run("refresh refresher"));
            Run("wait 1");
            var refreshed = Run("screen");
            Assert.Equal(0, RowOf(refreshed, "oranje traint in sao paulo"));

            // Row 6 lies below the banner row: it is the sixth entry of the feed
            string title = Regex.Match(refreshed.Substring(refreshed.IndexOf("row 6:")), "TextView title \"([^\"]*)\"").Groups[1].Value;
            // The detail pager opens at page 5, counted from 0, for that entry.
            Assert.Contains("NewsSwipeDetailActivity", Run("item newsList 6"));
            var detail = Run("screen");
            Assert.Contains("ViewPager newsPager pages=7 page=5", detail);
            // The list shows titles lowercased while the detail keeps their capitals, so the
            // detail is lowercased before comparing. Only the first 12 characters are compared, so
            // the title needs at least 12.
            Assert.Contains(title.Substring(0, 12), detail.ToLowerInvariant());
            // Page 0 is the entry inserted above, shown here with its original capitals.
            Run("page newsPager 0");
            Assert.Contains("Oranje traint in Sao Paulo", Run("screen"));
        }

        [Fact]
        public void MatchCenterPagesFollowCompetitionTabsAndSwipes()
        {
            Home();
            Assert.Contains("analytics: appview Matchcenter", Menu(2));
            var group = Run("screen");
            // The competition spinner has 4 rows and starts on the first. Its pager has 3 pages,
            // and the standings page is page 1, as scoreTab shows.
            Assert.Contains("Spinner spinner rows=4 selected=0", group);
            Assert.Contains("ViewPager fragmentpager pages=3 page=0", group);
            Assert.Contains("ListView resultsList rows=", group);
            Run("tap scoreTab");
            var standings = Run("screen");
            Assert.Contains("page=1", standings);
            Assert.Contains("ListView scoreList rows=4", standings);
            Assert.Contains("ListView footerListView rows=", standings);
            Run("page fragmentpager 2");
            Assert.Matches(@"LinearLayout programTab\s+TextView programTabText ""[^""]*""\s+ImageView", Run("screen"));

            // Row 3 is the Achtste finales round, whose pager has only 2 pages and no standings
            // tab.
            Run("item spinner 3");
            var knockout = Run("screen");
            Assert.Contains("TextView dropdown_text \"Achtste finales\"", knockout);
            Assert.Contains("pages=2", knockout);
            Assert.DoesNotContain("scoreTab", knockout);
            Run("tap resultsTab");
            Assert.Contains("TextView resultsNoData2 \"", Run("screen"));
            Run("tap programTab");
            Assert.Contains("MatchReportSwipeActivity", Run("item programList 0"));
        }

        [Fact]
        public void ScheduleListsEveryMatchUnderDateHeadersAndOpensReports()
        {
            Home();
            Assert.Contains("analytics: appview Speelschema", Menu(3));
            var schedule = Run("screen");
            // All 20 matches are rows, and Assert.Single checks that the 13 juni 2014 header
            // appears only once in the dump.
            Assert.Contains("StickyListHeadersListView tournament_list rows=20", schedule);
            Assert.Single(Regex.Matches(schedule, "TextView headertext \"13 juni 2014\""));
            // The quotes make RowOf match the whole shown name, not a longer text that contains
            // it.
            Assert.Contains("MatchReportSwipeActivity", Run("item tournament_list " + RowOf(schedule, "\"ivoorkust\"")));
            Assert.Contains("TextView HomeLandText \"ivoorkust\"", Run("screen"));
        }

        [Fact]
        public void MatchReportShowsEveryPageOrItsNoDataText()
        {
            Home();
            Menu(3);
            var schedule = Run("screen");
            Run("item tournament_list " + RowOf(schedule, "\"spanje\""));
            // Waits first for the event list, then for the away flag to have an image URL, before
            // the report is read.
            Until("ListView progressList");
            var report = Until("GuestFlag image=http");
            Assert.Contains("TextView HomeLandScoreText \"1\"", report);
            Assert.Contains("TextView GuestLandText \"nederland\"", report);
            Assert.Contains("ImageView GuestFlag image=http://data.cupdata.example/upload/ned.png", report);
            Assert.Contains("ImageView awayimg image=@drawable/bal", report);
            Run("tap tabLineUp");
            var lineUp = Run("screen");
            Assert.Contains("ListView lineUpList rows=17", lineUp);
            Assert.Contains("TextView LabelAway \"louis van gaal\"", lineUp);
            Run("page ViewPager 2");
            Assert.Contains("ListView reportList rows=", Run("screen"));
            Run("tap tabStats");
            Assert.Contains("TextView leftTextView \"57 %\"", Run("screen"));
            Assert.Contains("refreshing", Run("refresh refresher"));

            Run("back");
            // Two texts pick the one row that shows both teams.
            Run("item tournament_list " + RowOf(schedule, "\"nederland\"", "\"mexico\""));
            // A match without events shows the noProgress text instead of the event list, and its
            // stats page, page 3, shows the noStats text.
            var empty = Until("TextView noProgress");
            Assert.Contains("TextView noProgress \"Nog geen", empty);
            Assert.DoesNotContain("progressList", empty);
            Run("page ViewPager 3");
            Assert.Contains("TextView noStats \"Nog geen", Run("screen"));

            // A report that fails to load closes its progress dialog, so back leaves it
            var broken = Path.Combine(ServerFixture.DataDir, "dws", "reports", "9.json");
            // A lone brace is not valid JSON, so loading this report fails.
            File.WriteAllText(broken, "{");
            try
            {
                Run("back");
                Run("item tournament_list " + RowOf(schedule, "\"australië\"", "\"nederland\""));
                Assert.DoesNotContain("a dialog is showing", Run("back"));
                Assert.Contains("tournament_list", Run("screen"));
            }
            finally
            {
                // Deleting in finally keeps the broken file from outlasting the test even when an
                // assertion fails.
                File.Delete(broken);
            }
        }

        [Fact]
        public void HostCitiesOpenTheirDetails()
        {
            Home();
            // Menu row 4 lists four host cities. Item 1 is Rio de Janeiro, whose detail shows its
            // stadium photo, an HTML text and labels.
            Assert.Contains("analytics: appview Speelsteden", Menu(4));
            var list = Run("screen");
            Assert.Contains("ListView listView rows=4", list);
            Assert.Contains("ImageView stadImage image=http://data.cupdata.example/upload/", list);
            Assert.Contains("CityDetailActivity", Run("item listView 1"));
            var city = Run("screen");
            Assert.Contains("TextView label \"rio de janeiro\"", city);
            Assert.Contains("ImageView imgStadion image=http://data.cupdata.example/upload/rio_stadion.jpg", city);
            Assert.Contains("WebView webview html=", city);
            Assert.Contains("TextView label \"stadion\"", city);
        }

        [Fact]
        public void ParticipantsOpenTheirDetails()
        {
            Home();
            // Menu row 5 lists twelve participants. Item 2 opens Mexico in Groep A.
            Assert.Contains("analytics: appview Deelnemers", Menu(5));
            var list = Run("screen");
            Assert.Contains("ListView listView rows=12", list);
            Assert.Contains("ImageView flag image=http://data.cupdata.example/upload/bra.png", list);
            Assert.Contains("ParticipantDetailActivity", Run("item listView 2"));
            var team = Run("screen");
            Assert.Contains("TextView txtTitle \"Mexico\"", team);
            Assert.Contains("TextView txtSubtitle \"Groep A\"", team);
            Assert.Contains("TextView label \"bondscoach\"", team);
        }

        [Fact]
        public void PageMenusShowHtmlMoreListMailStoreAndPushToggle()
        {
            Home();
            // Row 10 is a page of HTML text. Row 11 is the more list, whose rows 1 to 4 are a
            // detail page, mail, store and the push toggle.
            Assert.Contains("analytics: appview Pagina", Menu(10));
            Assert.Contains("WebView webview html=\"Info", Run("screen"));
            Menu(11);
            var more = Run("screen");
            Assert.Contains("ListView moreListView rows=5", more);
            Assert.Contains("TextView txtStatus \"aan\"", more);
            Assert.Contains("MoreDetailActivity", Run("item moreListView 1"));
            Assert.Contains("WebView webview html=\"Supportershuis", Run("screen"));
            Run("back");
            var mail = Run("item moreListView 2");
            Assert.Contains("external: android.intent.action.SEND", mail);
            // The output of the mail intent includes the version text v1.0.
            Assert.Contains("v1.0", mail);
            Assert.Contains("external: android.intent.action.VIEW market://", Run("item moreListView 3"));

            // Row 4 turns pushes off: the status reads uit and a push for match 7 shows no
            // notification. The setting is still off after leaving and reopening the list, and a
            // second tap turns it back on, which leaves the shared phone with pushes on for
            // PushBecomesANotificationThatOpensTheMatchReport.
            Run("item moreListView 4");
            Assert.Contains("TextView txtStatus \"uit\"", Run("screen"));
            Assert.DoesNotContain("notification:", Run("push 7 Goal!"));
            Run("back");
            Menu(11);
            Assert.Contains("TextView txtStatus \"uit\"", Run("screen"));
            Run("item moreListView 4");
            Assert.Contains("TextView txtStatus \"aan\"", Run("screen"));
        }

        [Fact]
        public void WebScreensLoadTheirPageAndBackWalksTheHistory()
        {
            Home();
            Menu(8);
            // Row 8 opens a web screen on a Facebook page. A tapped link loads in the same view,
            // back first steps back through its history, and only a further back leaves for Home.
            Assert.Contains("WebView webView url=https://www.facebook.com/exampleteam", Run("screen"));
            Assert.Contains("link: http://www.facebook.com/exampleteam/meer", Run("tap webView"));
            Assert.Contains("WebView webView url=http://www.facebook.com/exampleteam/meer", Run("screen"));
            Run("back");
            Assert.Contains("WebView webView url=https://www.facebook.com/exampleteam", Run("screen"));
            Assert.Contains("analytics: appview Home", Run("back"));
            Menu(6);
            // Row 6 is the same kind of web screen, on a YouTube channel.
            Assert.Contains("WebView webView url=https://www.youtube.com/user/exampleteam", Run("screen"));
        }

        [Fact]
        public void BackClosesMenusReturnsHomeAndLeavesTheApp()
        {
            Home();
            // Back with the left menu open only closes the menu and stays on home. From another
            // screen, back with the menu open goes home and closes it, and back on home leaves the
            // app.
            Run("tap leftMenuButton");
            Run("back");
            var home = Run("screen");
            Assert.DoesNotContain("RelativeLayout leftMenu\n", home);
            Assert.Contains("ViewPager scoreViewPager", home);
            Menu(4);
            Run("tap leftMenuButton");
            Assert.Contains("analytics: appview Home", Run("back"));
            Assert.DoesNotContain("RelativeLayout leftMenu\n", Run("screen"));
            Assert.Contains("app closed", Run("back"));
            // Running turns false once the app is closed.
            Assert.False(phone.Running);
        }

        [Fact]
        public void PushBecomesANotificationThatOpensTheMatchReport()
        {
            // The three outputs are joined because the hub registration line may be printed by the
            // start, the wait or the tap.
            Assert.Contains("hub: registered", phone.Start() + Until("SplashBanner") + Run("tap btnDoorgaan"));
            // A push for match 7 becomes a notification under the app's title. Tapping it starts
            // the app through the splash banner again and then opens that match's report, and back
            // from there lands on home.
            Assert.Contains("notification: SellaVel WK2014: Goal voor Oranje!", Run("push 7 Goal voor Oranje!"));
            Run("notification");
            Until("SplashBanner");
            var report = Until("TextView GuestLandText \"nederland\"");
            Assert.Contains("MatchReportSwipeActivity", report);
            Assert.Contains("TextView GuestLandText \"nederland\"", report);
            Run("back");
            Assert.Contains("ViewPager scoreViewPager", Run("screen"));
        }

        [Fact]
        public void BackgroundUpdateShowsChangedServerData()
        {
            Home();
            // matches.json on the server's disk is edited in place to give the Nederland–Chili
            // match points 2 and 0; First throws if the file holds no such match.
            var matchesFile = Path.Combine(ServerFixture.DataDir, "dws", "matches.json");
            var matches = JArray.Parse(File.ReadAllText(matchesFile));
            var match = matches.First(m => (string)m["ClubNaam1"] == "Nederland" && (string)m["ClubNaam2"] == "Chili");
            match["PuntenTeam1"] = "2";
            match["PuntenTeam2"] = "0";
            File.WriteAllText(matchesFile, matches.ToString());
            var citiesFile = Path.Combine(ServerFixture.DataDir, "cms", "Speelstad.json");
            // A plain text replace, so it only works if the JSON holds exactly "Naam":"Salvador"
            // with no spaces.
            File.WriteAllText(citiesFile, File.ReadAllText(citiesFile).Replace("\"Naam\":\"Salvador\"", "\"Naam\":\"Salvador da Bahia\""));

            // No refresh is tapped: 70 seconds of waiting lets the app fetch the changed files by
            // itself. Both changes then show lowercased on the schedule and host city screens.
            Run("wait 70");
            Menu(3);
            Assert.Matches(@"home_team ""nederland""\s+TextView home_score ""2""\s+TextView score_separator ""-""\s+TextView guest_score ""0""\s+TextView guest_team ""chili""", Run("screen"));
            Menu(4);
            Assert.Contains("TextView stadName \"salvador da bahia\"", Run("screen"));
        }

        [Fact]
        public void ScreenSwitchesAndMenusSendTranslatedAppViews()
        {
            // Each screen switch logs an appview under the screen's Dutch name.
            Assert.Contains("analytics: appview Home", Home());
            Assert.Contains("analytics: appview Menu", Run("tap leftMenuButton"));
            Assert.Contains("analytics: appview Nieuws", Run("item MenuList 1"));
            Assert.Contains("analytics: appview Live", Run("tap righMenuButton"));
            // The start line is searched in the joined output of opening the cities list and its
            // first row.
            Assert.Contains("analytics: start wk2014.droid.CityDetailActivity", Menu(4) + Run("item listView 0"));
            // Leaving a detail screen logs its stop.
            Assert.Contains("analytics: stop wk2014.droid.CityDetailActivity", Run("back"));
        }
    }
}
