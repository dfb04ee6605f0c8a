/*
 * Carries one match-center page's kind, layout resource, competition number and match state.
 */
using System;
using WK2014.BL;

namespace wk2014.droid
{
	public class MatchCenterSwipeItem
	{

		public string Type { get; set; }

		public int Resource { get; set; }

		public string CompNumber { get; set; }

		public WK2014.MatchState State { get; set; }
	}
}
