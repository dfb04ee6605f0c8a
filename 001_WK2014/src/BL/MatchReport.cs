using System.Collections.Generic;
using System.Linq;
using WK2014.BL;
using WK2014.DAL;
using WK2014.RestClient;
using WK2014.SAL;
using WK2014.SAL.Data;

namespace WK2014.BL
{
    public class MatchReport
    {

        public Info Info { get; set; }
        public List<Event> Events { get; set; }
        public MatchStatistics Statistics { get; set; }
        public LineUp LineUp { get; set; }

        /// <summary>
        /// Returns true as long as there are events
        /// </summary>
        public bool HasEvents
        {
            get
            {
                // Events is checked first because EventsVerloop throws on a null list.
                return Events != null && (EventsVerloop().Count > 0);
            }
        }

        /// <summary>
        /// Returns true as long as there are messages
        /// </summary>
        public bool HasMessages
        {
            get
            {
                return Events != null && (EventsMessages().Count > 0);
            }
        }

        /// <summary>
        /// Returns true if there are statistics
        /// </summary>
        public bool HasStatistics
        {
            get
            {
                return Statistics != null;
            }
        }

        /// <summary>
        /// Returns true if there is a line-up
        /// </summary>
        public bool HasLineUp
        {
            get
            {
                // A line-up counts only when both _team1 and Opstelling are set.
                return LineUp != null && LineUp._team1 != null && LineUp.Opstelling != null;
            }
        }

        #region Custom List Methods

        /// <summary>
        /// Only items marked IsEvent, highest Order first. Each call builds a new list, and a null
        /// Events throws.
        /// </summary>
        public List<Event> EventsVerloop()
        {
            return Events.Where(item => item.IsEvent).OrderByDescending(item => item.Order).ToList();
        }

        /// <summary>
        /// Same rules as EventsVerloop, for IsMessage items.
        /// </summary>
        public List<Event> EventsMessages()
        {
            return Events.Where(item => item.IsMessage).OrderByDescending(item => item.Order).ToList();
        }

        #endregion
    }
}
