/*
 * Declares a ViewPager page-change listener that binds to a pager, optionally at a start position,
 * selects items, forwards changes and refreshes.
 */
using Android.Support.V4.View;

namespace ViewPagerIndicator
{
	public interface PageIndicator : Android.Runtime.IJavaObject, ViewPager.IOnPageChangeListener
	{
		void SetViewPager(ViewPager view);

		void SetViewPager(ViewPager view, int initialPosition);

		void SetCurrentItem(int item);

		void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener);

		void NotifyDataSetChanged();
	}
}
