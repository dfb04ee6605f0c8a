/*
 * Lists videos as rows with a lowercased title and a thumbnail. Tapping a row opens the video's
 * YoutubeURL through an ACTION_VIEW intent. The thumbnail fetch is queued on the thread pool, so
 * GetView does not wait for it.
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
using System.Threading;

namespace wk2014.droid
{
	public class VideosHomeListAdapter : BaseAdapter<WK2014.BL.Video>
	{
		protected Android.App.Activity context;
		protected Android.Graphics.Typeface typeface;
		protected IList<WK2014.BL.Video> items = new List<WK2014.BL.Video>();

		public VideosHomeListAdapter(Android.App.Activity context, IList<WK2014.BL.Video> items, Android.Graphics.Typeface typeface)
			: base()
		{
			this.context = context;
			this.items = items;
			this.typeface = typeface;
		}
	
		public override WK2014.BL.Video this[int position]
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
			// Each call inflates a new row, so each Click handler is attached to a fresh view and
			// handlers never stack on a reused one.
			LinearLayout item = context.LayoutInflater.Inflate(Resource.Layout.what_is_new_listitem, parent, false) as LinearLayout;

			// The handler captures position, so each row opens the video it was built for.
			item.Click += delegate {
				context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(items[position].YoutubeURL)));
			};

			TextView txt = item.FindViewById<TextView> (Resource.Id.text);
			txt.Text = items[position].Titel.ToLower();
			
			ImageView img = item.FindViewById<ImageView> (Resource.Id.wn_image); 
			// The image starts empty, and AppUtils.DownloadImage is then given this ImageView and
			// the thumbnail URL on a pool thread.
			img.SetImageDrawable(null);
			
			ThreadPool.QueueUserWorkItem (o => AppUtils.DownloadImage (context, img, items[position].ThumbnailUrl, true));
			txt.SetTypeface(this.typeface, TypefaceStyle.Normal);
			return item;
		}
	}
}
