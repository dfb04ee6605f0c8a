/*
 * Checks business rules on model objects and one DAL wrapper, built in memory with no phone or
 * server: event type and message parsing, line-up rows, possession percentages, cancel handling
 * and match state. The assembly attribute turns off parallel runs for all test classes in the
 * assembly. Classes that share the phone, the server files and the database therefore run one at a
 * time.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WK2014;
using WK2014.BL;
using WK2014.SAL.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WK2014.Tests
{
    public class CoreRulesTests
    {
        [Theory]
        [InlineData("kaart", "r", "1", MatchEventType.KAARTROOD)]
        [InlineData("kaart", "2g", "1", MatchEventType.KAARTGEEL2)]
        [InlineData("Kaart", "g", "1", MatchEventType.KAARTGEEL1)]
        [InlineData("wissel", null, "1", MatchEventType.WISSEL)]
        [InlineData("eigendpt doelpunt", null, "1", MatchEventType.EIGENDOELPUNT)]
        [InlineData("doelpunt", null, "1", MatchEventType.DOELPUNT)]
        [InlineData("status", null, "1", MatchEventType.STATUS)]
        [InlineData("status", null, "0", MatchEventType.ONBEKEND)]
        [InlineData(null, null, "1", MatchEventType.ONBEKEND)]
        public void EventTypeFollowsKindAndCardColour(string soort, string kleur, string periode, MatchEventType expected)
        {
            // The rows show the kind matched case-insensitively, and "eigendpt doelpunt" taken as
            // an own goal though it contains doelpunt. The card colour picks red, second yellow or
            // first yellow, and period 0 turns a status into ONBEKEND. IsEvent is false exactly
            // for ONBEKEND.
            var e = new Event { Eventsoort = soort, Kaartkleur = kleur, Periode = periode };
            Assert.Equal(expected, e.Type);
            Assert.Equal(expected != MatchEventType.ONBEKEND, e.IsEvent);
        }

        [Fact]
        public void EventMessageDropsMinuteTagsAndLowercases()
        {
            // A leading "Min N:" tag is dropped whether or not N equals Minuut (11 against 12
            // here), but a tag like "Min 45+2:" stays, and the rest is lowercased. Without
            // Langetekst the message is empty and IsMessage is false.
            Assert.Equal("goal!", new Event { Minuut = "12", Langetekst = "Min 11: Goal!" }.Message);
            Assert.Equal("corner", new Event { Minuut = "12", Langetekst = "Min 12: Corner" }.Message);
            Assert.Equal("min 45+2: goal!", new Event { Minuut = "45+2", Langetekst = "Min 45+2: Goal!" }.Message);
            var leeg = new Event { Minuut = "12" };
            Assert.Equal("", leeg.Message);
            Assert.False(leeg.IsMessage);
        }

        [Fact]
        public void LineUpRowsAreCoachesStartersThenBench()
        {
            var lineUp = new LineUp
            {
                _team1 = new List<Team1> { new Team1 { Coach = new Coach { Naam = "Van Gaal" },
                    Basisopstelling = new List<Basisopstelling> { new Basisopstelling { SpelerNaam = "Cillessen", Rugnummer = "1" }, new Basisopstelling { SpelerNaam = "Robben", Rugnummer = "11" } },
                    Reservebank = new List<Reservebank> { new Reservebank { SpelerNaam = "Vorm", Rugnummer = "23" } } } },
                _team2 = new List<Team2> { new Team2 { Coach = new Coach2 { Naam = "Del Bosque" },
                    Basisopstelling = new List<Basisopstelling2> { new Basisopstelling2 { SpelerNaam = "Casillas", Rugnummer = "1" } },
                    Reservebank = new List<Reservebank2>() } }
            };
            // Rows pair the teams side by side, so each part takes as many rows as its longer
            // side: 1 coach row + 2 starter rows + 1 bench row = 4. rows[2] pairs Robben with no
            // second Spanish starter, so Away is null.
            var rows = lineUp.Opstelling;
            Assert.Equal(1 + 2 + 1, rows.Count);
            Assert.Equal("matchreport_coaches", rows[0].Type);
            Assert.Equal("Van Gaal", rows[0].Home);
            Assert.Equal("Del Bosque", rows[0].Away);
            Assert.Equal("Robben", rows[2].Home);
            Assert.Null(rows[2].Away);
            Assert.Equal("matchreport_reservebank", rows[3].Type);

            // Zonder coach mislukt de opbouw: dan geen halve lijst maar null
            Assert.Null(new LineUp { _team1 = new List<Team1> { new Team1() } }.Opstelling);
        }

        [Fact]
        public void PossessionPercentagesShareTheTotal()
        {
            var stats = new MatchStatistics { Balbezitthuis = "2", Balbezituit = "1" };
            // Possession is a share of the total, rounded: 2 of 3 is 66.7, shown as "67 %", and 1
            // of 3 is 33.3, shown as "33 %". A value that is not a number gives an empty string.
            Assert.Equal("67 %", stats.BalbezitthuisPercentage);
            Assert.Equal("33 %", stats.BalbezituitPercentage);
            Assert.Equal("", new MatchStatistics { Balbezitthuis = "0", Balbezituit = "x" }.BalbezitthuisPercentage);
        }

        [Fact]
        public void CanceledResultRunsItsCancelHandler()
        {
            bool cancelled = false;
            // The handler is given a task that is already canceled. The flag is polled for up to 5
            // seconds, not read right away, since the handler may run after OnCancelled returns.
            new WK2014.DAL.AppResult<int>(Task.FromCanceled<int>(new CancellationToken(true))).OnCancelled(r => cancelled = true);
            Assert.True(SpinWait.SpinUntil(() => cancelled, 5000));
        }

        [Fact]
        public void MatchStateAndScoreFollowPoints()
        {
            var gespeeld = new Match { PuntenTeam1 = "2", PuntenTeam2 = "1" };
            // Both points filled makes a result with score 2:1. One empty point keeps it a program
            // match, shown as -:-.
            Assert.Equal(MatchState.Result, gespeeld.State);
            Assert.Equal("2:1", gespeeld.Score);
            var programma = new Match { PuntenTeam1 = "2", PuntenTeam2 = "" };
            Assert.Equal(MatchState.Program, programma.State);
            Assert.Equal("-:-", programma.Score);
        }
    }
}
