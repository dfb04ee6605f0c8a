/*
 * Supplies rows for a list of match report events. Each row shows the event minute and its
 * lowercased message in the typeface passed to the constructor.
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
	public class ReportListAdapter : BaseAdapter<WK2014.SAL.Data.Event>
	{
		protected Android.App.Activity context;
		protected IList<WK2014.SAL.Data.Event> items;
		protected Android.Graphics.Typeface typeface;
		
		public ReportListAdapter(Android.App.Activity context, IList<WK2014.SAL.Data.Event> items, Android.Graphics.Typeface typeface)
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
			// Unlike the other adapters here, this one reuses a recycled convertView when one is
			// given and inflates only when it is null. Both text views are then overwritten, so no
			// stale content carries over.
			LinearLayout item = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.reportset_listitem, parent, false)) as LinearLayout;

			TextView msg = item.FindViewById(Resource.Id.message) as TextView;
			TextView Time = item.FindViewById(Resource.Id.time) as TextView;
			
			Time.SetTypeface(this.typeface, TypefaceStyle.Normal);
			msg.SetTypeface(this.typeface, TypefaceStyle.Normal);
		
			// The apostrophe prefix marks a minute, so "12" displays as "'12".
			Time.Text = "'" + items[position].Minuut.ToLower();

			msg.Text = items[position].Message.ToLower();
			
			return item;
		}
	}
}
