/*
 * These classes model one match day as plain settable properties: match header data, a list of
 * timed match events, and the line-ups of both teams. Nearly every value, including scores,
 * minutes and attendance, is kept as a string exactly as supplied, with no parsing or checking on
 * set. Because the members are only public get/set properties on private fields, a serializer such
 * as the imported Json.NET can fill them by property name. Event is the only class with logic. It
 * adds read-only properties that turn its raw string codes into a MatchEventType, a MatchEventSide
 * and cleaned commentary text, computed again on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

namespace WK2014.SAL.Data
{
    /// <summary>
    /// Header data for a single match. Each property wraps its own private field, starts as null,
    /// and has no validation or conversion.
    /// </summary>
    public class Info
    {
        //Properties
        private string _club1Naam;
        public string Club1Naam
        {
            get { return _club1Naam;  }
            set { _club1Naam = value; }
        }

       
        private string _club2Naam;
        public string Club2Naam
        {
            get { return _club2Naam; }
            set { _club2Naam = value; }
        }

        
        private string _matchDate;
        public string MatchDate
        {
            get { return _matchDate; }
            set { _matchDate = value; }
        }
        
        private string _tijd;
        public string Tijd
        {
            get { return _tijd;  }
            set { _tijd = value; }
        }

        
        /// <summary>
        /// Scores are strings, not numbers, so a caller that adds or compares them has to parse
        /// them first; an empty or null value is not turned into zero here.
        /// </summary>
        private string _puntenTeam1;
        public string PuntenTeam1
        {
            get { return _puntenTeam1;  }
            set { _puntenTeam1 = value; }
        }

        
        private string _puntenTeam2;
        public string PuntenTeam2
        {
            get { return _puntenTeam2; }
            set { _puntenTeam2 = value;  }
        }

        
        private string _status;
        public string Status
        {
            get { return _status;  }
            set { _status = value;  }
        }

        
        private string _stadion;
        public string Stadion
        {
            get { return _stadion;  }
            set { _stadion = value; }
        }

        
        private string _scheidsrechter;
        public string Scheidsrechter
        {
            get { return _scheidsrechter; }
            set { _scheidsrechter = value; }
        }

        
        private string _toeschouwers;
        public string Toeschouwers
        {
            get { return _toeschouwers; }
            set { _toeschouwers = value; }
        }

        
        private string _district;
        public string District
        {
            get { return _district;  }
            set { _district = value;  }
        }

        
        private string _klasse;
        public string Klasse
        {
            get { return _klasse; }
            set { _klasse = value; }
        }
    }

    /// <summary>
    /// One entry in a match's event feed. The stored string properties are raw input.
    /// MinuutCorrectie, IsEvent, IsMessage, Message, Order, Type and Side derive their values from
    /// those strings each time they are read and store nothing.
    /// </summary>
    public class Event
    {
        //Properties
        private string _periode;
        public string Periode
        {
            get { return _periode;  }
            set { _periode = value; }
        }

            
        private string _datumTijd;
        public string DatumTijd
        {
            get { return _datumTijd;  }
            set { _datumTijd = value;  }
        }

        
        /// <summary>
        /// Minuut feeds both MinuutCorrectie and Message, and the two react differently to text
        /// that is not a number: Message falls back to 0, while MinuutCorrectie throws.
        /// </summary>
        private string _minuut;
        public string Minuut
        {
            get { return _minuut;  }
            set { _minuut = value; }
        }

        
        /// <summary>
        /// Side reads this code with a case-sensitive comparison, so only an exact "T" or "U" picks
        /// a team.
        /// </summary>
        private string _uitofThuis;
        public string UitofThuis
        {
            get { return _uitofThuis;  }
            set { _uitofThuis = value;  }
        }


        
        private string _puntenTeamThuis;
        public string PuntenTeamThuis
        {
            get { return _puntenTeamThuis;  }
            set { _puntenTeamThuis = value;  }
        }

        
        private string _puntenTeamUit;
        public string  PuntenTeamUit
        {
            get { return _puntenTeamUit;  }
            set { _puntenTeamUit = value;  }
        }

        
        private string _eventOpm;
        public string EventOpm
        {
            get { return _eventOpm;  }
            set { _eventOpm = value;  }
        }

        
        private string _globalOpm;
        public string GlobalOpm
        {
            get { return _globalOpm;  }
            set { _globalOpm = value;  }
        }

        
        private string _spelerId;
        public string SpelerId
        {
            get { return _spelerId;  }
            set { _spelerId = value; }
        }

        
        private string _wissel;
        public string Wissel
        {
            get { return _wissel;  }
            set { _wissel = value;  }
        }

        
        private string _naam;
        public string Naam
        {
            get { return _naam;  }
            set { _naam = value;  }
        }

        
        private string _wisselspeler;
        public string Wisselspeler
        {
            get { return _wisselspeler;  }
            set { _wisselspeler = value; }
        }


        
        private string _hometeam;
        public string Hometeam
        {
            get { return _hometeam;  }
            set { _hometeam = value;  }
        }

        
        private string _outteam;
        public string Outteam
        {
            get { return _outteam;  }
            set { _outteam = value;  }
        }

        
        /// <summary>
        /// Type compares this value in lower case, so "Kaart" and "KAART" are read the same way.
        /// </summary>
        private string _eventsoort;
        public string Eventsoort
        {
            get { return _eventsoort;  }
            set { _eventsoort = value;  }
        }

        
        private string _langetekst;
        public string Langetekst
        {
            get { return _langetekst;  }
            set { _langetekst = value;  }
        }

        
        /// <summary>
        /// Kaartkleur only matters when Eventsoort is "kaart"; for any other kind its value is
        /// ignored.
        /// </summary>
        private string _kaartkleur;
        public string Kaartkleur
        {
            get { return _kaartkleur;  }
            set { _kaartkleur = value;  }
        }

        /// <summary>
        /// Returns the minute minus one as text, for example "12" gives "11". Convert.ToInt16 gives
        /// 0 for a null string, so a missing minute yields "-1". Text that is not a number, such as
        /// "45+2", throws FormatException, and a value outside the Int16 range throws
        /// OverflowException.
        /// </summary>
        public string MinuutCorrectie
        {
            get
            {
                return (Convert.ToInt16(Minuut) - 1).ToString();
            }
        }

        /// <summary>
        /// True for every kind that Type recognises. Because Type returns ONBEKEND for a "status"
        /// event in Periode "0", such an event is not counted here.
        /// </summary>
        public bool IsEvent
        {
            get { return Type != MatchEventType.ONBEKEND; }
        }

        /// <summary>
        /// Tests only the raw text. Message can still come out empty after the minute tags are
        /// removed, for example when Langetekst is just "min 12:" and Minuut is "12".
        /// </summary>
        public bool IsMessage
        {
            get { return !string.IsNullOrEmpty(Langetekst); }
        }

        /// <summary>
        /// Returns an empty string, never null, when there is no commentary, so callers can use the
        /// result without a null check.
        /// </summary>
        public string Message
        {
            get
            {
                var result = "";
                if (!string.IsNullOrEmpty(Langetekst))
                {
                    // Lowercases the whole commentary, then removes every "min N:" tag for both
                    // the previous minute and the current one. With Minuut "12" and Langetekst
                    // "Min 11: Goal!" this returns "goal!". Replace removes each occurrence, not
                    // just a leading one. An empty or non-numeric minute such as "45+2" counts as
                    // 0, so its text is kept as it is.
                    short minuut;
                    // The result of TryParse is ignored on purpose. When parsing fails, minuut is
                    // left at 0 and the cleanup below still runs, using the tags "min -1:" and
                    // "min 0:".
                    short.TryParse(Minuut, out minuut);
                    var message = Langetekst.ToLowerCase().Replace("min " + (minuut - 1).ToString().ToLowerCase() + ":", "").Trim();
                    // Runs after the trim above, so text tagged with the current minute is cleaned
                    // as well.
                    message = message.Replace("min " + minuut.ToString().ToLowerCase() + ":", "").Trim();
                    // Example: Minuut "12" and Langetekst "Min 12: Corner". The first pass finds
                    // no "min 11:", the second pass removes "min 12:", and the trimmed result is
                    // "corner".
                    result = message;
                }
                return result;
            }
        }

        /// <summary>
        /// Gives back DatumTijd unchanged as text, so any sort on it compares strings. That order
        /// matches the time order only when every DatumTijd uses the same fixed-width layout.
        /// </summary>
        public string Order
        {
            get { return DatumTijd;  }
        }

        /// <summary>
        /// Maps the raw Eventsoort and Kaartkleur codes to a MatchEventType. The branches are tried
        /// in order: card, substitution, goal, status. Anything that matches none of them,
        /// including a null or empty kind, becomes ONBEKEND.
        /// </summary>
        public MatchEventType Type
        {
            get 
            {
                // A null Eventsoort becomes "", so the comparisons and Contains calls below never
                // run on null.
                var soort = !string.IsNullOrEmpty(Eventsoort) ? Eventsoort.ToLowerCase() : "";
                // "kaart" and "wissel" must match the whole value, while goals only need
                // "doelpunt" somewhere in it. For example, "Eigendpt doelpunt" gives EIGENDOELPUNT
                // and "doelpunt" gives DOELPUNT.
                if (soort == "kaart")
                {
                    // Only "r" and "rd" count as red. "2g" means a second yellow, and any other
                    // colour code, including an empty or missing one, is treated as a plain yellow.
                    // Kaartkleur is read only for card events.
                    var kleur = !string.IsNullOrEmpty(Kaartkleur) ? Kaartkleur.ToLowerCase() : "";
                    if (kleur == "r" || kleur == "rd")
                    {
                        return MatchEventType.KAARTROOD;
                    }
                    else
                    {
                        return kleur == "2g" ? MatchEventType.KAARTGEEL2 : MatchEventType.KAARTGEEL1;
                    }
                }
                else if (soort == "wissel")
                {
                    return MatchEventType.WISSEL;
                }
                else if (soort.Contains("doelpunt"))
                {
                    // The own-goal test sits inside the "doelpunt" branch, so a kind containing
                    // only "eigendpt" is ONBEKEND, not EIGENDOELPUNT.
                    return soort.Contains("eigendpt") ? MatchEventType.EIGENDOELPUNT : MatchEventType.DOELPUNT;
                }
                else if(soort == "status" && Periode != "0")
                {
                    // Periode is compared as a raw string, so a null or empty Periode is not equal
                    // to "0" and still counts as STATUS; only the exact text "0" is left out.
                    return MatchEventType.STATUS;
                }
                // Reached for an unrecognised kind and for a status event in Periode "0"; IsEvent
                // then returns false.
                return MatchEventType.ONBEKEND;
            }
        }

        /// <summary>
        /// Maps the home/away code to a side. Every other value, including null, empty or the
        /// lowercase "t" and "u", gives NEUTRAL.
        /// </summary>
        public MatchEventSide Side
        {
            get
            {
                if (UitofThuis == "T")
                {
                    return MatchEventSide.HOME;
                }
                else if (UitofThuis == "U")
                {
                    return MatchEventSide.AWAY;
                }
                else
                {
                    return MatchEventSide.NEUTRAL;
                }
            }
            
        }
    }

    /// <summary>
    /// Links one match header to its event feed. Both properties start as null, and the list is
    /// never created or sorted here.
    /// </summary>
    public class MatchEvents
    {
        //Properties
        private Info _info;
        public Info Info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// The events are kept in the order they were added; for time order, callers have to sort,
        /// for example on Order.
        /// </summary>
        private List<Event> _events;

        public List<Event> Events
        {
            get { return _events; }
            set { _events = value; }
        }

    }
    
    /// <summary>
    /// One player in the starting eleven of the first team. MinuutIn, MinuutUit and Captain are
    /// free strings, not numbers or flags.
    /// </summary>
    public class Basisopstelling
    {
        //Properties
        private string _spelerId;
        public string SpelerId
        {
            get { return _spelerId; }
            set { _spelerId = value; }
        }

        private string _spelerNaam;
        public string SpelerNaam
        {
            get { return _spelerNaam; }
            set { _spelerNaam = value; }
        }

        private string _minuutIn;
        public string MinuutIn
        {
            get { return _minuutIn; }
            set { _minuutIn = value; }
        }

        private string _minuutUit;
        public string MinuutUit
        {
            get { return _minuutUit; }
            set { _minuutUit = value; }
        }

        private string _rugnummer;
        public string Rugnummer
        {
            get { return _rugnummer; }
            set { _rugnummer = value; }
        }

        private string _positie;
        public string Positie
        {
            get { return _positie; }
            set { _positie = value; }
        }

        /// <summary>
        /// Captain is a string, not a bool. Whatever marker the feed supplies is kept as given, and
        /// nothing here converts it.
        /// </summary>
        private string _captain;
        public string Captain
        {
            get { return _captain; }
            set { _captain = value; }
        }
    }

    /// <summary>
    /// One bench player of the first team. It has the same fields as Basisopstelling except that it
    /// has no Captain.
    /// </summary>
    public class Reservebank
    {
        //Properties
        private string _spelerId;
        public string SpelerId
        {
            get { return _spelerId; }
            set { _spelerId = value; }
        }

        private string _spelerNaam;
        public string SpelerNaam
        {
            get { return _spelerNaam; }
            set { _spelerNaam = value; }
        }

        private string _minuutIn;
        public string MinuutIn
        {
            get { return _minuutIn; }
            set { _minuutIn = value; }
        }

        private string _minuutUit;
        public string MinuutUit
        {
            get { return _minuutUit; }
            set { _minuutUit = value; }
        }

        private string _rugnummer;
        public string Rugnummer
        {
            get { return _rugnummer; }
            set { _rugnummer = value; }
        }

        private string _positie;
        public string Positie
        {
            get { return _positie; }
            set { _positie = value; }
        }
    }

    /// <summary>
    /// The first team's coach, holding only a name.
    /// </summary>
    public class Coach
    {
        //Properties
        private string _naam;
        public string Naam
        {
            get { return _naam; }
            set { _naam = value; }
        }
    }

    /// <summary>
    /// The first team's squad: starting eleven, bench and coach. Both lists start as null until
    /// they are assigned.
    /// </summary>
    public class Team1
    {
        //Properties
        private List<Basisopstelling> _basisopstelling;
        public List<Basisopstelling> Basisopstelling
        {
            get { return _basisopstelling; }
            set { _basisopstelling = value; }
        }

        private List<Reservebank> _reservebank;
        public List<Reservebank> Reservebank
        {
            get { return _reservebank; }
            set { _reservebank = value; }
        }

        private Coach _coach;
        public Coach Coach
        {
            get { return _coach; }
            set { _coach = value; }
        }
    }

    /// <summary>
    /// The second team's counterpart of Basisopstelling, with the same fields. It is a separate
    /// type, so the two line-up lists cannot be used interchangeably without copying.
    /// </summary>
    public class Basisopstelling2
    {
        //Properties
        private string _spelerId;
        public string SpelerId
        {
            get { return _spelerId; }
            set { _spelerId = value; }
        }

        private string _spelerNaam;
        public string SpelerNaam
        {
            get { return _spelerNaam; }
            set { _spelerNaam = value; }
        }

        private string _minuutIn;
        public string MinuutIn
        {
            get { return _minuutIn; }
            set { _minuutIn = value; }
        }

        private string _minuutUit;
        public string MinuutUit
        {
            get { return _minuutUit; }
            set { _minuutUit = value; }
        }

        private string _rugnummer;
        public string Rugnummer
        {
            get { return _rugnummer; }
            set { _rugnummer = value; }
        }

        private string _positie;
        public string Positie
        {
            get { return _positie; }
            set { _positie = value; }
        }

        private string _captain;
        public string Captain
        {
            get { return _captain; }
            set { _captain = value; }
        }
    }

    /// <summary>
    /// The second team's counterpart of Reservebank, likewise without a Captain field.
    /// </summary>
    public class Reservebank2
    {
        //Properties
        private string _spelerId;
        public string SpelerId
        {
            get { return _spelerId; }
            set { _spelerId = value; }
        }

        private string _spelerNaam;
        public string SpelerNaam
        {
            get { return _spelerNaam; }
            set { _spelerNaam = value; }
        }

        private string _minuutIn;
        public string MinuutIn
        {
            get { return _minuutIn; }
            set { _minuutIn = value; }
        }

        private string _minuutUit;
        public string MinuutUit
        {
            get { return _minuutUit; }
            set { _minuutUit = value; }
        }

        private string _rugnummer;
        public string Rugnummer
        {
            get { return _rugnummer; }
            set { _rugnummer = value; }
        }

        private string _positie;
        public string Positie
        {
            get { return _positie; }
            set { _positie = value; }
        }
    }

    /// <summary>
    /// The second team's coach. It has the same shape as Coach but is a separate type.
    /// </summary>
    public class Coach2
    {
        //Properties
        private string _naam;
        public string Naam
        {
            get { return _naam; }
            set { _naam = value; }
        }
    }

    /// <summary>
    /// The second team's squad. It has the same structure as Team1 but uses the separate types
    /// Basisopstelling2, Reservebank2 and Coach2, so code written for one team's types will not
    /// accept the other's.
    /// </summary>
    public class Team2
    {
        //Properties
        private List<Basisopstelling2> _basisopstelling;
        public List<Basisopstelling2> Basisopstelling
        {
            get { return _basisopstelling; }
            set { _basisopstelling = value; }
        }

        private List<Reservebank2> _reservebank;
        public List<Reservebank2> Reservebank
        {
            get { return _reservebank; }
            set { _reservebank = value; }
        }

        private Coach2 _coach;
        public Coach2 Coach
        {
            get { return _coach; }
            set { _coach = value; }
        }
    }
}
