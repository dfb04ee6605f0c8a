/*
 * Holds match data objects and turns a match line-up into flat display rows. LineUp receives two
 * lists, filled from the JSON keys Team1 and Team2. Thuis and Uit take the first entry of each
 * list, and Opstelling walks them to build LineUpRow objects: one coaches row, then starters
 * paired by index, then bench players paired by index. MatchStatistics keeps each statistic as a
 * pair of strings, one per side, and works out ball-possession shares from the two possession
 * strings each time they are read. The remaining classes only hold properties for a paged list of
 * video items with thumbnails, player links, content, counters and access settings.
 */
using System;
using System.Collections.Generic;

namespace WK2014.SAL.Data
{
    public class LineUp
    {
        /// <summary>
        /// Backing list for the Team1 key; it is null until set, and Thuis treats null the same way
        /// as an empty list.
        /// </summary>
        List<Team1> _team1data;
        /// <summary>
        /// Newtonsoft.Json binds the JSON key "Team1" to this property, so the list is filled on
        /// deserialization even though the C# property name differs from the key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Team1")]
        public List<Team1> _team1
        {
            get { return _team1data; }
            set { _team1data = value; }
        }
        List<Team2> _team2data;
        [Newtonsoft.Json.JsonProperty("Team2")]
        public List<Team2> _team2
        {
            get { return _team2data; }
            set { _team2data = value; }
        }
        /// <summary>
        /// Only the first list entry is used and any later entries are ignored. With a null or
        /// empty list, each read returns a new Team1 that is never stored, so its members are
        /// whatever Team1's constructor leaves, which matters for Opstelling below.
        /// </summary>
        public Team1 Thuis
        {
            get { return _team1 != null && _team1.Count > 0 ? _team1[0] : new Team1(); }
        }
        public Team2 Uit
        {
            get { return _team2 != null && _team2.Count > 0 ? _team2[0] : new Team2(); }
        }

        /// <summary>
        /// Builds the rows by index, so row i of a section pairs the i-th home entry with the i-th
        /// away entry. Any exception makes the whole property return null rather than a partial
        /// list, for example a null Coach, Basisopstelling or Reservebank hit by a member access.
        /// Callers must therefore handle null.
        /// </summary>
        public List<LineUpRow> Opstelling
        {
            get
            {

                try
                {
                    List<LineUpRow> rows = new List<LineUpRow>();
                    // The coaches row always comes first, and its two number cells are empty
                    // strings because this row carries no Rugnummer.
                    rows.Add(new LineUpRow("matchreport_coaches", Thuis.Coach.Naam, "", Uit.Coach.Naam, ""));

                    // The loop runs to the longer of the two starter lists so that no player is
                    // dropped. Example: 11 home and 10 away starters give 11 rows, and in the row
                    // at index 10 the away cell comes from a new Basisopstelling2.
                    int startersCount = Thuis.Basisopstelling.Count > Uit.Basisopstelling.Count ? Thuis.Basisopstelling.Count : Uit.Basisopstelling.Count;
                    for (int i = 0; i < startersCount; i++)
                    {
                        // A fresh Basisopstelling fills in for a missing home entry so the row
                        // still has both sides; its SpelerNaam and Rugnummer are that class's
                        // defaults.
                        Basisopstelling bsHome = Thuis.Basisopstelling.Count > i ? Thuis.Basisopstelling[i] : new Basisopstelling();
                        Basisopstelling2 bsAway = Uit.Basisopstelling.Count > i ? Uit.Basisopstelling[i] : new Basisopstelling2();
                        rows.Add(new LineUpRow("matchreport_basisopstelling", bsHome.SpelerNaam, bsHome.Rugnummer, bsAway.SpelerNaam, bsAway.Rugnummer));
                    }

                    // The bench follows the same padding rule with Reservebank and Reservebank2.
                    // If both benches are empty, no bench rows are added.
                    int benchCount = Thuis.Reservebank.Count > Uit.Reservebank.Count ? Thuis.Reservebank.Count : Uit.Reservebank.Count;
                    for (int i = 0; i < benchCount; i++)
                    {
                        Reservebank rbHome = Thuis.Reservebank.Count > i ? Thuis.Reservebank[i] : new Reservebank();
                        Reservebank2 rbAway = Uit.Reservebank.Count > i ? Uit.Reservebank[i] : new Reservebank2();
                        rows.Add(new LineUpRow("matchreport_reservebank", rbHome.SpelerNaam, rbHome.Rugnummer, rbAway.SpelerNaam, rbAway.Rugnummer));
                    }

                    // The sections appear in the order coaches, starters, bench, and the Type
                    // string on each row tells the consumer which section the row belongs to.
                    return rows;
                }
                catch
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// One display line, with a section key in Type and, for each side, a name (Home, Away) plus a
    /// second value (HomeSub, AwaySub). Opstelling fills the second value with the Rugnummer or an
    /// empty string. Values are stored as given, including null.
    /// </summary>
    public class LineUpRow
    {

        String type_data;
        String home_data;
        String homeSub_data;
        String away_data;
        String awaySub_data;

        public String Type
        {
            get { return type_data; }
            set { type_data = value; }
        }
        public String Home
        {
            get { return home_data; }
            set { home_data = value; }
        }
        public String HomeSub
        {
            get { return homeSub_data; }
            set { homeSub_data = value; }
        }
        public String Away
        {
            get { return away_data; }
            set { away_data = value; }
        }
        public String AwaySub
        {
            get { return awaySub_data; }
            set { awaySub_data = value; }
        }

        public LineUpRow(String type, String home, String homesub, String away, String awaysub)
        {
            Type = type;
            Home = home;
            HomeSub = homesub;
            Away = away;
            AwaySub = awaysub;
        }

    }
}

namespace WK2014.SAL.Data
{
    /// <summary>
    /// Each statistic is a pair of raw strings, one with the thuis suffix and one with uit. Nothing
    /// is parsed on set, so any text, null or empty value is stored as is. Only the two Balbezit
    /// values are read as numbers, by the computed properties at the end.
    /// </summary>
    public class MatchStatistics
    {
        String balbezitthuis_data;
        String balbezituit_data;
        String zuiverespeeltijdthuis_data;
        String zuiverespeeltijduit_data;
        String buitenspelthuis_data;
        String buitenspeluit_data;
        String cornersthuis_data;
        String cornersuit_data;
        String vrijetrappenthuis_data;
        String vrijetrappenuit_data;
        String schotenpaalthuis_data;
        String schotenpaaluit_data;
        String schotenlatthuis_data;
        String schotenlatuit_data;
        String schotennaastthuis_data;
        String schotennaastuit_data;
        String reddingendoelmanthuis_data;
        String reddingendoelmanuit_data;
        String reddingenspelersthuis_data;
        String reddingenspelersuit_data;

        public String Balbezitthuis
        {
            get { return balbezitthuis_data; }
            set { balbezitthuis_data = value; }
        }
        public String Balbezituit
        {
            get { return balbezituit_data; }
            set { balbezituit_data = value; }
        }
        public String Zuiverespeeltijdthuis
        {
            get { return zuiverespeeltijdthuis_data; }
            set { zuiverespeeltijdthuis_data = value; }
        }
        public String Zuiverespeeltijduit
        {
            get { return zuiverespeeltijduit_data; }
            set { zuiverespeeltijduit_data = value; }
        }
        public String Buitenspelthuis
        {
            get { return buitenspelthuis_data; }
            set { buitenspelthuis_data = value; }
        }
        public String Buitenspeluit
        {
            get { return buitenspeluit_data; }
            set { buitenspeluit_data = value; }
        }
        public String Cornersthuis
        {
            get { return cornersthuis_data; }
            set { cornersthuis_data = value; }
        }
        public String Cornersuit
        {
            get { return cornersuit_data; }
            set { cornersuit_data = value; }
        }
        public String Vrijetrappenthuis
        {
            get { return vrijetrappenthuis_data; }
            set { vrijetrappenthuis_data = value; }
        }
        public String Vrijetrappenuit
        {
            get { return vrijetrappenuit_data; }
            set { vrijetrappenuit_data = value; }
        }
        public String Schotenpaalthuis
        {
            get { return schotenpaalthuis_data; }
            set { schotenpaalthuis_data = value; }
        }
        public String Schotenpaaluit
        {
            get { return schotenpaaluit_data; }
            set { schotenpaaluit_data = value; }
        }
        public String Schotenlatthuis
        {
            get { return schotenlatthuis_data; }
            set { schotenlatthuis_data = value; }
        }
        public String Schotenlatuit
        {
            get { return schotenlatuit_data; }
            set { schotenlatuit_data = value; }
        }
        public String Schotennaastthuis
        {
            get { return schotennaastthuis_data; }
            set { schotennaastthuis_data = value; }
        }
        public String Schotennaastuit
        {
            get { return schotennaastuit_data; }
            set { schotennaastuit_data = value; }
        }
        public String Reddingendoelmanthuis
        {
            get { return reddingendoelmanthuis_data; }
            set { reddingendoelmanthuis_data = value; }
        }
        public String Reddingendoelmanuit
        {
            get { return reddingendoelmanuit_data; }
            set { reddingendoelmanuit_data = value; }
        }
        public String Reddingenspelersthuis
        {
            get { return reddingenspelersthuis_data; }
            set { reddingenspelersthuis_data = value; }
        }
        public String Reddingenspelersuit
        {
            get { return reddingenspelersuit_data; }
            set { reddingenspelersuit_data = value; }
        }

        /// <summary>
        /// Sums the two possession values rather than assuming they add up to 100, so the shares
        /// below stay proportional when the two numbers have any other total. Example: "30" and
        /// "10" give 40.
        /// </summary>
        public float BalbezitTotaal
        {
            get
            {
                float home;
                // When TryParse fails, home is set to 0, so a null or empty value counts as 0 in
                // the total. Values are read as the feed writes them ("55.5"), whatever the
                // device's regional settings, just as the two percentages below read them.
                float.TryParse(Balbezitthuis, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out home);

                float away;
                float.TryParse(Balbezituit, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out away);

                return home + away;
            }
        }

        /// <summary>
        /// Home share of the summed possession as a whole percentage, formatted with the invariant
        /// culture. Example: home "30" and away "10" give 30 / 40 = 0.75, which P0 formats as 75
        /// with the invariant percent sign. If only the home value fails to parse, it counts as 0
        /// while the away value still counts, so the home share becomes 0 and the away share 100.
        /// </summary>
        public String BalbezitthuisPercentage
        {
            get
            {
                try
                {
                    float balbezitthuis;
                    float.TryParse(Balbezitthuis, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out balbezitthuis);

                    // A zero total, from two zeros or two unparseable values, returns an empty
                    // string. Without this check the float division below would give NaN or
                    // infinity instead of throwing.
                    if (BalbezitTotaal == 0)
                        return "";

                    // BalbezitTotaal is recomputed here, so both strings are parsed again on every
                    // read of this property.
                    float percentage = balbezitthuis / BalbezitTotaal;

                    return percentage.ToString("P0", System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Works the same way as the home share, with the away value as the numerator, so the two
        /// results add up to 100 apart from rounding. Example: away "10" against a total of 40
        /// gives 25.
        /// </summary>
        public String BalbezituitPercentage
        {
            get
            {
                try
                {
                    float balbezituit;
                    float.TryParse(Balbezituit, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out balbezituit);

                    if (BalbezitTotaal == 0)
                        return "";

                    float percentage = balbezituit / BalbezitTotaal;

                    return percentage.ToString("P0", System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    return "";
                }
            }
        }
    }
}

namespace WK2014.SAL.Data
{
    /// <summary>
    /// Two string values, one per named quality level; nothing here checks or loads them.
    /// </summary>
    public class Thumbnail
    {
        String sqDefaultdata;
        public String sqDefault
        {
            get { return sqDefaultdata; }
            set { sqDefaultdata = value; }
        }

        String hqDefaultdata;
        public String hqDefault
        {
            get { return hqDefaultdata; }
            set { hqDefaultdata = value; }
        }
    }

    /// <summary>
    /// The property's name is default, a C# keyword, so code must refer to it with the @ prefix,
    /// while reflection sees the plain name.
    /// </summary>
    public class Player
    {
        String defaultdata;
        public String @default
        {
            get { return defaultdata; }
            set { defaultdata = value; }
        }

        String mobiledata;
        public String mobile
        {
            get { return mobiledata; }
            set { mobiledata = value; }
        }
    }

    /// <summary>
    /// Three string properties that only store values and hold no logic.
    /// </summary>
    public class Content
    {
        String __invalid_name__5data;
        public String __invalid_name__5
        {
            get { return __invalid_name__5data; }
            set { __invalid_name__5data = value; }
        }

        String __invalid_name__1data;
        public String __invalid_name__1
        {
            get { return __invalid_name__1data; }
            set { __invalid_name__1data = value; }
        }

        String __invalid_name__6data;
        public String __invalid_name__6
        {
            get { return __invalid_name__6data; }
            set { __invalid_name__6data = value; }
        }
    }

    /// <summary>
    /// Every setting is kept as a string rather than a bool, so whatever text arrives is stored
    /// unchanged and reading its meaning is left to the code that uses these values.
    /// </summary>
    public class AccessControl
    {
        String commentdata;
        public String comment
        {
            get { return commentdata; }
            set { commentdata = value; }
        }

        String commentVotedata;
        public String commentVote
        {
            get { return commentVotedata; }
            set { commentVotedata = value; }
        }

        String videoResponddata;
        public String videoRespond
        {
            get { return videoResponddata; }
            set { videoResponddata = value; }
        }

        String ratedata;
        public String rate
        {
            get { return ratedata; }
            set { ratedata = value; }
        }

        String embeddata;
        public String embed
        {
            get { return embeddata; }
            set { embeddata = value; }
        }

        String listdata;
        public String list
        {
            get { return listdata; }
            set { listdata = value; }
        }

        String autoPlaydata;
        public String autoPlay
        {
            get { return autoPlaydata; }
            set { autoPlaydata = value; }
        }

        String syndicatedata;
        public String syndicate
        {
            get { return syndicatedata; }
            set { syndicatedata = value; }
        }
    }

    /// <summary>
    /// One video entry. Counters such as viewCount are int and rating is double, but likeCount is a
    /// string, so it is not compared or summed as a number here. The thumbnail, player, content and
    /// accessControl objects stay null until assigned.
    /// </summary>
    public class Item
    {
        String iddata;
        public String id
        {
            get { return iddata; }
            set { iddata = value; }
        }

        String uploadeddata;
        public String uploaded
        {
            get { return uploadeddata; }
            set { uploadeddata = value; }
        }

        String updateddata;
        public String updated
        {
            get { return updateddata; }
            set { updateddata = value; }
        }

        String uploaderdata;
        public String uploader
        {
            get { return uploaderdata; }
            set { uploaderdata = value; }
        }

        String categorydata;
        public String category
        {
            get { return categorydata; }
            set { categorydata = value; }
        }

        String titledata;
        public String title
        {
            get { return titledata; }
            set { titledata = value; }
        }

        String descriptiondata;
        public String description
        {
            get { return descriptiondata; }
            set { descriptiondata = value; }
        }

        Thumbnail thumbnaildata;
        public Thumbnail thumbnail
        {
            get { return thumbnaildata; }
            set { thumbnaildata = value; }
        }

        Player playerdata;
        public Player player
        {
            get { return playerdata; }
            set { playerdata = value; }
        }

        Content contentdata;
        public Content content
        {
            get { return contentdata; }
            set { contentdata = value; }
        }

        int durationdata;
        public int duration
        {
            get { return durationdata; }
            set { durationdata = value; }
        }

        String aspectRatiodata;
        public String aspectRatio
        {
            get { return aspectRatiodata; }
            set { aspectRatiodata = value; }
        }

        double ratingdata;
        public double rating
        {
            get { return ratingdata; }
            set { ratingdata = value; }
        }

        String likeCountdata;
        public String likeCount
        {
            get { return likeCountdata; }
            set { likeCountdata = value; }
        }

        int ratingCountdata;
        public int ratingCount
        {
            get { return ratingCountdata; }
            set { ratingCountdata = value; }
        }

        int viewCountdata;
        public int viewCount
        {
            get { return viewCountdata; }
            set { viewCountdata = value; }
        }

        int favoriteCountdata;
        public int favoriteCount
        {
            get { return favoriteCountdata; }
            set { favoriteCountdata = value; }
        }

        int commentCountdata;
        public int commentCount
        {
            get { return commentCountdata; }
            set { commentCountdata = value; }
        }

        AccessControl accessControldata;
        public AccessControl accessControl
        {
            get { return accessControldata; }
            set { accessControldata = value; }
        }
    }

    /// <summary>
    /// A page of video results. items is null until set and the int properties default to 0, so
    /// callers should check items before iterating.
    /// </summary>
    public class YoutubeData
    {
        String updateddata;
        public String updated
        {
            get { return updateddata; }
            set { updateddata = value; }
        }

        int totalItemsdata;
        public int totalItems
        {
            get { return totalItemsdata; }
            set { totalItemsdata = value; }
        }

        int startIndexdata;
        public int startIndex
        {
            get { return startIndexdata; }
            set { startIndexdata = value; }
        }

        int itemsPerPagedata;
        public int itemsPerPage
        {
            get { return itemsPerPagedata; }
            set { itemsPerPagedata = value; }
        }

        List<Item> itemsdata;
        public List<Item> items
        {
            get { return itemsdata; }
            set { itemsdata = value; }
        }
    }
}
