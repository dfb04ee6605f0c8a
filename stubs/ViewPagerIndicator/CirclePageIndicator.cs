// Replacement for ViewPagerIndicator's CirclePageIndicator (outside code compiled into the app): follows its pager's page.
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace ViewPagerIndicator
{
    /// <summary>One circle per page of the pager, the current page filled.</summary>
    public class CirclePageIndicator : View, PageIndicator
    {
        ViewPager viewPager;
        ViewPager.IOnPageChangeListener listener;

        public CirclePageIndicator(Context context) : base(context) { }
        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int CurrentPage { get; private set; }
        public int PageCount { get { return viewPager?.Adapter?.Count ?? 0; } }

        /// <summary>
        /// Unlike ViewPagerIndicator, which throws when the pager has no adapter, redraws on each
        /// change and paints its circles in onDraw, this stub only records the pager and the page
        /// and draws nothing.
        /// </summary>
        public void SetViewPager(ViewPager view)
        {
            if (viewPager == view)
                return;
            viewPager = view;
            viewPager.SetOnPageChangeListener(this);
            CurrentPage = viewPager.CurrentItem;
        }

        public void SetViewPager(ViewPager view, int initialPosition)
        {
            SetViewPager(view);
            SetCurrentItem(initialPosition);
        }

        public void SetCurrentItem(int item)
        {
            viewPager.CurrentItem = item;
            CurrentPage = viewPager.CurrentItem;
        }

        public void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener) { this.listener = listener; }

        public void NotifyDataSetChanged() { CurrentPage = viewPager?.CurrentItem ?? 0; }

        public void OnPageScrollStateChanged(int state) { listener?.OnPageScrollStateChanged(state); }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            listener?.OnPageScrolled(position, positionOffset, positionOffsetPixels);
        }

        public void OnPageSelected(int position)
        {
            CurrentPage = position;
            listener?.OnPageSelected(position);
        }
    }
}
