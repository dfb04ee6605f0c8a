/*
 * Checks DataManager's queries against a small known data set that the constructor writes into the
 * test database before each test: two competitions, five matches and three rankings. The memory
 * cache is cleared last so queries start from these rows. Some tests also clear and fill their own
 * CMS tables (pages, participants, translations).
 */
using System.Linq;
using WK2014.BL;
using WK2014.DAL;
using WK2014.DL;
using Xunit;

namespace WK2014.Tests
{
    public class DataManagerTests
    {
        public DataManagerTests()
        {
            TestDatabase.Use();
            // The next CMS update then fetches every table again, also those these tests change
            Database.ClearTable<UpdateDevice>();
            Database.ClearTable<Competition>();
            Database.ClearTable<Match>();
            Database.ClearTable<Ranking>();
            Database.SaveItems(new[]
            {
                new Competition { CompNummer = "1", Klasse = "Groep A" },
                new Competition { CompNummer = "9", Klasse = "Achtste finales" }
            });
            // Matches 5 and 4 are saved out of date order: 5 comes first in the list but plays a
            // day later, so date sorting can be told from insert order. Only matches 1 and 2 have
            // points, which makes them results.
            Database.SaveItems(new[]
            {
                new Match { WedstrijdNummer = "1", CompNummer = "1", ClubNaam1 = "Spanje", ClubNaam2 = "Nederland", _wedstrijddatum = "13-06-2014", Tijd = "21:00", PuntenTeam1 = "1", PuntenTeam2 = "5" },
                new Match { WedstrijdNummer = "2", CompNummer = "1", ClubNaam1 = "Chili", ClubNaam2 = "Australie", _wedstrijddatum = "14-06-2014", Tijd = "00:00", PuntenTeam1 = "3", PuntenTeam2 = "1" },
                new Match { WedstrijdNummer = "3", CompNummer = "1", ClubNaam1 = "Australie", ClubNaam2 = "Nederland", _wedstrijddatum = "18-06-2014", Tijd = "18:00" },
                new Match { WedstrijdNummer = "5", CompNummer = "9", ClubNaam1 = "Brazilie", ClubNaam2 = "Chili", _wedstrijddatum = "29-06-2014", Tijd = "18:00" },
                new Match { WedstrijdNummer = "4", CompNummer = "9", ClubNaam1 = "Nederland", ClubNaam2 = "Mexico", _wedstrijddatum = "28-06-2014", Tijd = "18:00" }
            });
            // Positions are the strings 10 and 9, which put 10 first as text and 9 first as
            // numbers.
            Database.SaveItems(new[]
            {
                new Ranking { CompNummer = "1", Positie = "10", ClubNr = "AUS" },
                new Ranking { CompNummer = "1", Positie = "9", ClubNr = "NED" },
                new Ranking { CompNummer = "9", Positie = "1", ClubNr = "BRA" }
            });
            DataManager.ClearMemoryCache();
        }

        [Fact]
        public void MatchQueriesSelectAndOrderByDate()
        {
            // Nederland plays in 1, 3 and 4, on either side. Programma(2) takes the two earliest
            // unplayed matches, 3 and 4, leaving out 5. Uitslagen(5) gives played matches latest
            // first, and only two exist. The schedule lists all five by date, with 4 before 5.
            Assert.Equal(new[] { "1", "3", "4" }, DataManager.GetMatchesNederland().Select(m => m.WedstrijdNummer));
            Assert.Equal(new[] { "3", "4" }, DataManager.GetMatchesProgramma(2).Select(m => m.WedstrijdNummer));
            Assert.Equal(new[] { "2", "1" }, DataManager.GetMatchesUitslagen(5).Select(m => m.WedstrijdNummer));
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, DataManager.GetMatchesSchedule().Select(m => m.WedstrijdNummer));
            Assert.Equal(new[] { "3" }, DataManager.GetMatchesCompetition("1", MatchState.Program).Select(m => m.WedstrijdNummer));
            Assert.Equal("Chili", DataManager.GetMatch("2").ClubNaam1);
        }

        [Fact]
        public void RankingsSortByNumericPosition()
        {
            // NED at position 9 comes before AUS at 10, so the positions compare as numbers.
            Assert.Equal(new[] { "NED", "AUS" }, DataManager.GetRankingCompetition("1").Select(r => r.ClubNr));
        }

        [Fact]
        public void KnockoutMatchesAreNumberedWithinTheirRound()
        {
            // Round 9 holds matches 4 and 5. After numbering, 5 is the second, and its label reads
            // "achtste finale 2". A group match shows its group as FaseMatchNumber instead.
            DataManager.SetMatchesCompetitionNumbering("9");
            var match = DataManager.GetMatch("5");
            Assert.Equal(2, match.MatchNumberInCompetition);
            Assert.Equal("achtste finale 2", match.FaseMatchNumber);
            Assert.Equal("Groep A", DataManager.GetMatch("1").FaseMatchNumber);
            Assert.Equal("groepsfase", DataManager.GetMatch("1").Fase);
        }

        [Fact]
        public void CmsQueriesFollowVolgordeAndKeys()
        {
            Database.ClearTable<Pagina>();
            Database.ClearTable<Deelnemer>();
            Database.SaveItems(new[]
            {
                new Pagina { Id = "p2", MenuId = "m", Naam = "Twee", Volgorde = 2 },
                new Pagina { Id = "p1", MenuId = "m", Naam = "Een", Volgorde = 1 },
                new Pagina { Id = "p3", MenuId = "x", Naam = "Ander", Volgorde = 0 }
            });
            Database.SaveItems(new[] { new Deelnemer { Code = "NED", Naam = "Nederland" } });
            // Pages of menu m come in Volgorde order, Een (1) before Twee (2). p3 has the lowest
            // Volgorde but belongs to another menu, so it is left out.
            Assert.Equal(new[] { "Een", "Twee" }, new MenuItem { Id = "m" }.Paginas.Select(p => p.Naam));
            Assert.Equal("Nederland", DataManager.GetDeelnemerCode("NED").Naam);
            // A participant's ranking competition is found through the ranking row with its code,
            // here NED in competition 1. An unknown code gives null.
            Assert.Equal("Groep A", DataManager.GetDeelnemerCode("NED").RankingCompetition.Klasse);
            Assert.Null(DataManager.GetDeelnemerCode("XXX"));
        }

        [Fact]
        public void TranslateFallsBackToTheCode()
        {
            Database.ClearTable<Vertaling>();
            Database.SaveItems(new[] { new Vertaling { Code = "stadion", Tekst = "Stadion" } });
            // A code with a stored Vertaling gives its text, and a code with none comes back
            // unchanged.
            Assert.Equal("Stadion", "stadion".Translate());
            Assert.Equal("onbekende_sleutel", "onbekende_sleutel".Translate());
        }

        [Fact]
        public void PageHtmlFillsTemplateAndCleansUnusedTags()
        {
            // A page with only Naam and Tekst set still leaves no [# placeholder in the filled
            // template.
            var html = new Pagina { Naam = "Info", Tekst = "<p>Tekst</p>" }.Html;
            Assert.Contains("<h1>Info</h1>", html);
            Assert.Contains("<p>Tekst</p>", html);
            Assert.DoesNotContain("[#", html);
        }
    }
}
