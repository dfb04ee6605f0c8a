/*
 * A SwipeRefreshLayout that allows a pull-to-refresh only when no view inside its first child can
 * still scroll up.
 */
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;

using Android.Widget;
using Android.Runtime;
using Android.Util;

namespace wk2014.droid
{
	public class ScrollChildSwipeRefreshLayout : Android.Support.V4.Widget.SwipeRefreshLayout {

		public ScrollChildSwipeRefreshLayout(Android.Content.Context context) : base(context) { 

		}

		public ScrollChildSwipeRefreshLayout(Android.Content.Context context, IAttributeSet attrs) : base(context, attrs) {

		}

		/// <summary>
		/// Returns true if the first child or any descendant can scroll up (direction -1), and that
		/// blocks the refresh gesture. With no child the walk is empty and the result is false.
		/// </summary>
		public override bool CanChildScrollUp() {
			return GetChildrenRecursively(GetChildAt(0)).Any(v => Android.Support.V4.View.ViewCompat.CanScrollVertically(v, -1));
		}
		
		/// <summary>
		/// A lazy pre-order walk: yields the view itself, then every descendant of each child in
		/// index order. A null view yields nothing.
		/// </summary>
		public IEnumerable<Android.Views.View> GetChildrenRecursively(Android.Views.View v) {
			if (v == null)
				yield break;
			
			yield return v;
			
			var grp = v as Android.Views.ViewGroup;
			if (grp != null)
				for (int i = 0; i < grp.ChildCount; i++)
					foreach (var c in GetChildrenRecursively(grp.GetChildAt(i)))
						yield return c;
		}
	}
}
