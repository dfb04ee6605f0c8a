/*
 * Provides styled result rows for a list of strings. GetView inflates a new row per position and
 * applies the shared typeface, fixed colours and row borders to its home, away, score, date and
 * realtime fields. It also hides the row's button. GetView assigns no text to any of these fields.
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
using System.Collections.Generic;

namespace wk2014.droid
{
	public class ResultsListAdapter : BaseAdapter<string>
	{
		protected Android.App.Activity context;
		protected Android.Graphics.Typeface typeface;
		/// <summary>
		/// The empty list is only a default. The constructor replaces it with the caller's list,
		/// which Count and the indexer then read.
		/// </summary>
		protected IList<string> items = new List<string>();

		public ResultsListAdapter(Android.App.Activity context, IList<string> items, Android.Graphics.Typeface typeface)
			: base()
		{
			this.context = context;
			this.items = items;
			this.typeface = typeface;
		}
	
		public override string this[int position]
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
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// A new row is inflated on every call and convertView is ignored, so all styling is
			// applied from scratch each time.
			LinearLayout item = context.LayoutInflater.Inflate(Resource.Layout.resultset_listitem, parent, false) as LinearLayout;
			
			TextView Home = item.FindViewById(Resource.Id.home) as TextView;
			TextView Away = item.FindViewById(Resource.Id.away) as TextView;
			TextView Score = item.FindViewById(Resource.Id.score) as TextView;
			TextView Date = item.FindViewById(Resource.Id.date) as TextView;
			TextView RealtimeHome = item.FindViewById(Resource.Id.home_realtime) as TextView;
			TextView RealtimeAway = item.FindViewById(Resource.Id.away_realtime) as TextView;
			TextView RealtimeScore = item.FindViewById(Resource.Id.score_realtime) as TextView;
			
			Home.SetTypeface(this.typeface, TypefaceStyle.Normal);
			Away.SetTypeface(this.typeface, TypefaceStyle.Normal);
			Score.SetTypeface(this.typeface, TypefaceStyle.Normal);
			Date.SetTypeface(this.typeface, TypefaceStyle.Normal);
			RealtimeHome.SetTypeface(this.typeface, TypefaceStyle.Normal);
			RealtimeAway.SetTypeface(this.typeface, TypefaceStyle.Normal);
			
			// Home and the realtime away field get wk_rood. Date, away, score, realtime home and
			// realtime score get wk_donkerGrijs.
			Date.SetTextColor(context.Resources.GetColor(Resource.Color.wk_donkerGrijs));
			RealtimeHome.SetTextColor(context.Resources.GetColor(Resource.Color.wk_donkerGrijs));
			Away.SetTextColor(context.Resources.GetColor(Resource.Color.wk_donkerGrijs));
			Score.SetTextColor(context.Resources.GetColor(Resource.Color.wk_donkerGrijs));
			RealtimeScore.SetTextColor(context.Resources.GetColor(Resource.Color.wk_donkerGrijs));
			Home.SetTextColor(context.Resources.GetColor(Resource.Color.wk_rood));
			RealtimeAway.SetTextColor(context.Resources.GetColor(Resource.Color.wk_rood));

			// Both team blocks get the same row_border drawable as their background.
			RelativeLayout rlhome = item.FindViewById(Resource.Id.homelayout) as RelativeLayout;
			RelativeLayout rlaway = item.FindViewById(Resource.Id.awaylayout) as RelativeLayout;
			rlhome.SetBackgroundDrawable(context.Resources.GetDrawable(Resource.Drawable.row_border));
			rlaway.SetBackgroundDrawable(context.Resources.GetDrawable(Resource.Drawable.row_border));
			// A shadow radius of 0 removes the shadow layer, so these fields render without a
			// shadow whatever the layout declares.
			Date.SetShadowLayer(0, 0, 0, Color.White);
			RealtimeHome.SetShadowLayer(0, 0, 0, Color.White);
			Away.SetShadowLayer(0, 0, 0, Color.White);
			Score.SetShadowLayer(0, 0, 0, Color.White);
			RealtimeScore.SetShadowLayer(0, 0, 0, Color.White);
			Home.SetShadowLayer(0, 0, 0, Color.White);
			RealtimeAway.SetShadowLayer(0, 0, 0, Color.White);

			Button btnvoornieuws = item.FindViewById(Resource.Id.btnvoor) as Button;
			btnvoornieuws.SetTypeface(this.typeface, TypefaceStyle.Normal);
			// Gone rather than Invisible, so the button takes no space in the row.
			btnvoornieuws.Visibility = ViewStates.Gone;
			
			return item;
		}
	}
}
