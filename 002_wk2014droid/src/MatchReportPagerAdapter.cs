/*
 * Supplies a ViewPager with four fixed pages that already exist in the container's layout.
 * InstantiateItem looks each page up by id instead of inflating it, and IsViewFromObject compares
 * by reference because the page view itself serves as the key object.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using Android.Graphics;
using Android.Runtime;
using Java.Lang;

using WK2014.DAL;

namespace wk2014.droid
{
	public class MatchReportPagerAdapter : PagerAdapter
	{
		protected Activity activity;
		
		public override int Count {
			get
			{
				return 4;
			}
		}
		
		public MatchReportPagerAdapter ()
		{
		}
		
		public override bool IsViewFromObject (View view, Java.Lang.Object @object)
		{
			return view == @object;
		}
		
		public void setActivity (Activity a) {
			activity = a;
		}
		
		/// <summary>
		/// Positions 0 to 3 map to the progress, line-up, report and stats pages, in the same order
		/// that onPageSelected and setTab use in the activity.
		/// </summary>
		public override Java.Lang.Object InstantiateItem (View container, int position)
		{
			int layout = 0;
			
			switch(position)
			{
				case 0:
					layout = Resource.Id.progressPage;
					break;
				case 1:
					layout = Resource.Id.lineUpPage;
					break;
				case 2:
					layout = Resource.Id.reportPage;
					break;
				case 3:
					layout = Resource.Id.statsPage;
					break;
			}
			
			return container.FindViewById(layout);
		}
		
		/// <summary>
		/// PositionNone makes the pager treat every page as removed after NotifyDataSetChanged, so
		/// it destroys the pages and instantiates them again.
		/// </summary>
		public override int GetItemPosition (Java.Lang.Object @object)
		{	
			return PagerAdapter.PositionNone;
		}
		
		public override void NotifyDataSetChanged ()
		{
			base.NotifyDataSetChanged();
		}
		
		public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			container.RemoveView ((View) @object);
			System.GC.Collect();
		}
	}
}
