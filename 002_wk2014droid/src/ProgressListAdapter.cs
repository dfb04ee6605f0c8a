/*
 * Builds one list row per match event, placing the player name, minute and an event icon on the
 * home or away side. GetView inflates a fresh row on each call and picks a drawable by event type.
 * It then chooses the column from the event's side, swapping sides for own goals. Every text view
 * uses the typeface given to the constructor.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.Widget;
using System;
using System.Collections.Generic;
using WK2014;
using WK2014.SAL.Data;

namespace wk2014.droid
{
	public class ProgressListAdapter : BaseAdapter<WK2014.SAL.Data.Event>
	{
		protected Android.App.Activity context;
		protected IList<WK2014.SAL.Data.Event> items;
		protected Android.Graphics.Typeface typeface;
		
		public ProgressListAdapter(Android.App.Activity context, IList<WK2014.SAL.Data.Event> items, Android.Graphics.Typeface typeface)
			: base()
		{
			this.context = context;
			this.items = items;
			this.typeface = typeface;
		}
	
		public override WK2014.SAL.Data.Event this[int position]
		{
			get { return items[position]; }
		}

		public override int Count
		{
			get { return items.Count; }
		}

		public override long GetItemId(int position)
		{
			return position;
		}
		
		public static void setColor()
		{

		}
		

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// convertView is not reused, so every call returns a newly inflated row.
			LinearLayout item = context.LayoutInflater.Inflate(Resource.Layout.progressset_listitem, parent, false) as LinearLayout;
			TextView Home = item.FindViewById(Resource.Id.home) as TextView;
			TextView Away = item.FindViewById(Resource.Id.away) as TextView;
			TextView Time = item.FindViewById(Resource.Id.time) as TextView;
			ImageView HomeImg = item.FindViewById(Resource.Id.homeimg) as ImageView;
			ImageView AwayImg = item.FindViewById(Resource.Id.awayimg) as ImageView;
			Home.SetTypeface(this.typeface, TypefaceStyle.Normal);
			Away.SetTypeface(this.typeface, TypefaceStyle.Normal);
			Time.SetTypeface(this.typeface, TypefaceStyle.Normal);
			// The minute is lowercased and shown after an apostrophe, so a Minuut of "45" becomes
			// "'45".
			Time.Text = "'" + items[position].Minuut.ToLower();

			MatchEventType Type = items[position].Type;
			String wisselspelerstr = String.Empty;
			Drawable drawable = null;

			// Both icons start empty, so a side that gets no drawable below shows none.
			HomeImg.SetImageDrawable(null);
			AwayImg.SetImageDrawable(null);

			//red card
			if (Type == MatchEventType.KAARTROOD)
				drawable = item.Resources.GetDrawable(Resource.Drawable.red);
			//yellow card
			else if (Type == MatchEventType.KAARTGEEL1)
				drawable = item.Resources.GetDrawable(Resource.Drawable.yellow);
			//penalty miss
			else if (Type == MatchEventType.PenaltyMiss)
				drawable = item.Resources.GetDrawable(Resource.Drawable.PenaltyMiss);
			//substitution
			else if (Type == MatchEventType.WISSEL)
			{
				// Substitutions put the incoming player after the name, so Naam "A" with
				// Wisselspeler "B" displays as "a > b".
				wisselspelerstr = " > " + items[position].Wisselspeler.ToLower();
				drawable = item.Resources.GetDrawable(Resource.Drawable.wisseltje);
			}
			//goal
			else if (Type == MatchEventType.DOELPUNT)
				drawable = item.Resources.GetDrawable(Resource.Drawable.bal);
			//eigen goal
			else if (Type == MatchEventType.EIGENDOELPUNT)
			{
				drawable = item.Resources.GetDrawable(Resource.Drawable.bal);
				// For an own goal the suffix is a translated label instead of a second player.
				wisselspelerstr = WK2014.Extensions.Translate("match_report_eigendoelpunt");
			}
			//penalty goal
			else if (Type == MatchEventType.PenaltyGoal)
				drawable = item.Resources.GetDrawable(Resource.Drawable.penaltygoal);


			// Event types not matched above leave drawable null, so the row gets text but no icon.
			// An own goal by a home player puts the ball icon on the away side, and an own goal by
			// an away player puts it on the home side.
			if (items[position].Side == MatchEventSide.HOME)
			{
				Home.Text = items[position].Naam.ToLower() +  wisselspelerstr;
				if (Type == MatchEventType.EIGENDOELPUNT)
					AwayImg.SetImageDrawable(drawable);
				else
					HomeImg.SetImageDrawable(drawable);
			}
			else if (items[position].Side == MatchEventSide.AWAY)
			{
				Away.Text = items[position].Naam.ToLower() + wisselspelerstr;
				if (Type == MatchEventType.EIGENDOELPUNT)
					HomeImg.SetImageDrawable(drawable);
				else
					AwayImg.SetImageDrawable(drawable);
			}
			else if (items[position].Side == MatchEventSide.NEUTRAL)
			{
				// Neutral events use the home column for both the icon and the event's Message,
				// and show no player name.
				HomeImg.SetImageDrawable(drawable);
				Home.Text = items[position].Message;
			}


			return item;
		}
	}
}
