// Stand-in for the Android Support v4 library: fragments, NotificationCompat, ViewPager, SwipeRefreshLayout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        internal int containerId;

        public FragmentActivity Activity { get; internal set; }
        public View View { get; internal set; }
        public bool IsAdded { get; internal set; }
        public bool IsResumed { get; internal set; }
        public bool IsVisible { get { return IsAdded && View != null && View.Parent != null && View.Visibility == ViewStates.Visible; } }
        public Context Context { get { return Activity; } }

        public Resources Resources
        {
            get { return (Activity ?? throw new InvalidOperationException("Fragment " + GetType().Name + " not attached to Activity")).Resources; }
        }

        public void StartActivity(Intent intent)
        {
            (Activity ?? throw new InvalidOperationException("Fragment " + GetType().Name + " not attached to Activity")).StartActivity(intent);
        }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;

        public FragmentManager SupportFragmentManager { get { return manager ?? (manager = new FragmentManager(this)); } }

        internal override void DispatchResume() { SupportFragmentManager.Resume(); }
        internal override void DispatchPause() { SupportFragmentManager.Pause(); }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly List<Fragment> added = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity) { this.activity = activity; }

        public IList<Fragment> Fragments { get { return added.ToList(); } }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }

        internal void Add(int containerId, Fragment f)
        {
            var container = activity.FindViewById(containerId) as ViewGroup
                ?? throw new ArgumentException("No view found for id 0x" + containerId.ToString("x") + " for fragment " + f.GetType().Name);
            f.Activity = activity;
            f.containerId = containerId;
            f.IsAdded = true;
            added.Add(f);
            // Every lifecycle callback gets a null bundle, since this stub keeps no saved state,
            // unlike Android, which passes the saved bundle when it restores a fragment.
            f.OnCreate(null);
            f.View = f.OnCreateView(activity.LayoutInflater, container, null);
            if (f.View != null)
                container.AddView(f.View);
            f.OnActivityCreated(null);
            f.OnStart();
            if (activity.resumed)
            {
                f.OnResume();
                f.IsResumed = true;
            }
        }

        internal void Remove(Fragment f)
        {
            if (!added.Remove(f))
                return;
            if (f.IsResumed)
                f.OnPause();
            f.IsResumed = false;
            f.OnStop();
            f.View?.Parent?.RemoveView(f.View);
            f.OnDestroyView();
            f.OnDestroy();
            f.IsAdded = false;
            f.Activity = null;
        }

        internal void Replace(int containerId, Fragment f)
        {
            foreach (var old in added.Where(a => a.containerId == containerId).ToList())
                Remove(old);
            Add(containerId, f);
        }

        internal void Resume()
        {
            foreach (var f in added.Where(f => !f.IsResumed).ToList())
            {
                f.OnResume();
                f.IsResumed = true;
            }
        }

        internal void Pause()
        {
            foreach (var f in added.Where(f => f.IsResumed).ToList())
            {
                f.OnPause();
                f.IsResumed = false;
            }
        }
    }

    /// <summary>Runs its operations on the UI thread after Commit, as Android does.</summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) { ops.Add(() => manager.Add(containerViewId, fragment)); return this; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { ops.Add(() => manager.Replace(containerViewId, fragment)); return this; }
        public FragmentTransaction Remove(Fragment fragment) { ops.Add(() => manager.Remove(fragment)); return this; }

        // The app never pops fragment transactions, so the back stack is not kept.
        public FragmentTransaction AddToBackStack(string name) { return this; }

        public int Commit()
        {
            var run = ops.ToList();
            // The operations are copied, so a second Commit runs them all again, unlike Android,
            // which throws IllegalStateException when commit is called twice.
            AndroidHost.Post(() => run.ForEach(op => op()));
            // Always 0 in this stub, unlike Android, which returns the back stack entry id or,
            // without AddToBackStack, a negative number.
            return 0;
        }
    }

    public class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();

            public Builder(Context context) { }

            public Builder SetSmallIcon(int icon) { n.SmallIcon = icon; return this; }
            public Builder SetLargeIcon(Android.Graphics.Bitmap icon) { n.LargeIcon = icon; return this; }
            public Builder SetContentTitle(string title) { n.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { n.ContentText = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetSound(Android.Net.Uri sound) { n.Sound = sound; return this; }
            /// <summary>
            /// This stub keeps only the colour and ignores onMs and offMs, unlike Android, which
            /// also records the light's on and off durations.
            /// </summary>
            public Builder SetLights(int argb, int onMs, int offMs) { n.LightColor = argb; return this; }
            public Builder SetVibrate(long[] pattern) { n.Vibrate = pattern; return this; }
            public Notification Build() { return n; }
        }
    }
}

namespace Android.Support.V4.View
{
    using View = Android.Views.View;

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1, PositionNone = -2;
        internal readonly List<ViewPager> pagers = new List<ViewPager>();

        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) { return InstantiateItem((View)container, position); }
        public virtual Java.Lang.Object InstantiateItem(View container, int position) { throw new NotSupportedException("Required method InstantiateItem was not overridden"); }
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) { DestroyItem((View)container, position, @object); }
        public virtual void DestroyItem(View container, int position, Java.Lang.Object @object) { throw new NotSupportedException("Required method DestroyItem was not overridden"); }
        public virtual int GetItemPosition(Java.Lang.Object @object) { return PositionUnchanged; }

        public virtual void NotifyDataSetChanged()
        {
            foreach (var pager in pagers.ToArray())
                pager.DataSetChanged();
        }
    }

    /// <summary>Asks its adapter for every page; the current page is the one shown.</summary>
    public class ViewPager : ViewGroup
    {
        readonly List<Java.Lang.Object> pages = new List<Java.Lang.Object>();
        PagerAdapter adapter;
        IOnPageChangeListener listener;
        int current;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        /// <summary>
        /// This stub keeps the value but never reads it: Populate instantiates every page, unlike
        /// Android, which keeps only this many pages on each side of the current one.
        /// </summary>
        public int OffscreenPageLimit { get; set; } = 1;

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter != null)
                {
                    adapter.pagers.Remove(this);
                    DestroyPages();
                }
                adapter = value;
                current = 0;
                if (adapter != null)
                {
                    adapter.pagers.Add(this);
                    Populate();
                }
            }
        }

        public int CurrentItem
        {
            get { return current; }
            set { SetCurrentItem(value, true); }
        }

        /// <summary>The view of the page shown, or null.</summary>
        public View CurrentPage
        {
            get
            {
                if (current >= pages.Count)
                    return null;
                var page = pages[current];
                return page as View ?? Enumerable.Range(0, ChildCount).Select(GetChildAt).FirstOrDefault(c => adapter.IsViewFromObject(c, page));
            }
        }

        /// <summary>True for child views that are pages of the adapter.</summary>
        public bool IsPage(View child)
        {
            return adapter != null && pages.Any(p => adapter.IsViewFromObject(child, p));
        }

        /// <summary>
        /// smoothScroll is ignored and OnPageScrolled and OnPageScrollStateChanged are never
        /// called, unlike Android, which reports scroll progress and state while it moves to the
        /// page.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count <= 0)
                return;
            item = Math.Max(0, Math.Min(item, adapter.Count - 1));
            if (item == current && pages.Count > 0)
                return;
            current = item;
            listener?.OnPageSelected(item);
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        public void SetOnPageChangeListener(IOnPageChangeListener listener) { this.listener = listener; }

        void DestroyPages()
        {
            for (int i = 0; i < pages.Count; i++)
                adapter.DestroyItem(this, i, pages[i]);
            pages.Clear();
        }

        void Populate()
        {
            for (int i = 0; i < adapter.Count; i++)
                pages.Add(adapter.InstantiateItem(this, i));
        }

        internal void DataSetChanged()
        {
            int count = adapter.Count;
            // This stub destroys and rebuilds every page when the count changes or any page
            // reports PositionNone, unlike Android, which destroys only the pages at PositionNone
            // and moves the rest.
            if (pages.Count == count && pages.All(p => adapter.GetItemPosition(p) != PagerAdapter.PositionNone))
                return;
            DestroyPages();
            Populate();
            current = Math.Max(0, Math.Min(current, count - 1));
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
    }

    public static class ViewCompat
    {
        public static bool CanScrollVertically(View v, int direction) { return v.CanScrollVertically(direction); }
    }
}

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;

    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler Refresh;

        public bool Refreshing { get; set; }
        public int[] ColorScheme { get; private set; }

        /// <summary>
        /// This stub only stores the resource ids, and nothing in it draws the refresh indicator.
        /// </summary>
        public void SetColorScheme(params int[] colorResIds) { ColorScheme = colorResIds; }

        public virtual bool CanChildScrollUp()
        {
            var child = GetChildAt(0);
            return child != null && child.CanScrollVertically(-1);
        }

        /// <summary>The finger pulls down past the threshold: starts a refresh when the layout allows it.</summary>
        public bool Pull()
        {
            if (!Enabled || Refreshing || CanChildScrollUp())
                return false;
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
