// Stand-in for Android.Widget and Android.Webkit (Mono.Android): texts, images, lists, spinners, web views.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Text { get; set; } = "";
        public Color TextColor { get; private set; }
        public Typeface Typeface { get; private set; }
        public TypefaceStyle TypefaceStyle { get; private set; }

        public void SetTextColor(Color color) { TextColor = color; }
        public void SetTypeface(Typeface typeface, TypefaceStyle style) { Typeface = typeface; TypefaceStyle = style; }
        // Shadows are not drawn on the stand-in.
        public void SetShadowLayer(float radius, float dx, float dy, Color color) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Drawable Drawable { get; private set; }

        public void SetImageDrawable(Drawable drawable) { Drawable = drawable; }
        public void SetImageBitmap(Bitmap bitmap) { Drawable = bitmap == null ? null : new BitmapDrawable(bitmap); }
        public void SetImageResource(int resId) { Drawable = Resources.GetDrawable(resId); }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        readonly List<AdapterView> observers = new List<AdapterView>();

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual void NotifyDataSetChanged()
        {
            foreach (var view in observers.ToArray())
                view.OnDataChanged();
        }

        internal void Register(AdapterView view) { observers.Add(view); }
        internal void Unregister(AdapterView view) { observers.Remove(view); }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) { return this[position] as Java.Lang.Object; }
    }

    public interface ISectionIndexer
    {
        int GetPositionForSection(int section);
        int GetSectionForPosition(int position);
        Java.Lang.Object[] GetSections();
    }

    /// <summary>Keeps one child view per adapter row, asked from the adapter on every change.</summary>
    public abstract class AdapterView : ViewGroup
    {
        BaseAdapter adapter;

        public AdapterView(Context context) : base(context) { }
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public BaseAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter?.Unregister(this);
                adapter = value;
                adapter?.Register(this);
                OnDataChanged();
            }
        }

        // Every row exists as a child, so the first child is row 0.
        public int FirstVisiblePosition { get { return 0; } }

        internal virtual void OnDataChanged()
        {
            // Every row is built at once here, and no recycled view is passed in. Android asks the
            // adapter only for rows on screen and hands old rows back as convertView.
            RemoveAllViews();
            if (adapter != null)
                for (int i = 0; i < adapter.Count; i++)
                    AddView(adapter.GetView(i, null, this));
        }

        public bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            if (handler == null)
                return false;
            handler(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        protected void OnItemSelected(int position)
        {
            // The id passed is the position itself. Android passes the adapter's GetItemId for
            // that position.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(0), position, position));
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract class AbsListView : AdapterView
    {
        public AbsListView(Context context) : base(context) { }
        public AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ScrollEventArgs> Scroll;

        /// <summary>
        /// This is only stored: no checked items are kept, unlike Android's lists, which track them
        /// by choice mode.
        /// </summary>
        public ChoiceMode ChoiceMode { get; set; }

        public void InvalidateViews() { OnDataChanged(); }

        /// <summary>Tells the scroll listeners where the list is (it always shows its top).</summary>
        public void DispatchScroll()
        {
            Scroll?.Invoke(this, new ScrollEventArgs(this, FirstVisiblePosition, ChildCount, Adapter?.Count ?? 0));
        }

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {
                View = view; FirstVisibleItem = firstVisibleItem; VisibleItemCount = visibleItemCount; TotalItemCount = totalItemCount;
            }
            public AbsListView View { get; }
            public int FirstVisibleItem { get; }
            public int VisibleItemCount { get; }
            public int TotalItemCount { get; }
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>Shows the selected row only; a new adapter selects row 0 and says so.</summary>
    public class Spinner : AdapterView
    {
        int selected = -1;

        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int SelectedItemPosition { get { return selected; } }

        internal override void OnDataChanged()
        {
            RemoveAllViews();
            int count = Adapter?.Count ?? 0;
            if (count == 0)
            {
                selected = -1;
                return;
            }
            if (selected < 0 || selected >= count)
            {
                selected = 0;
                Post(() => OnItemSelected(0));
            }
            AddView(Adapter.GetView(selected, null, this));
        }

        public void SetSelection(int position)
        {
            if (position == selected || Adapter == null || position < 0 || position >= Adapter.Count)
                return;
            selected = position;
            OnDataChanged();
            Post(() => OnItemSelected(position));
        }
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public enum LayoutAlgorithm { Normal = 0, SingleColumn = 1, NarrowColumns = 2 }

        /// <summary>
        /// These settings are only stored; no page is rendered or scripted here.
        /// </summary>
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public LayoutAlgorithm Algorithm { get; private set; }
        public void SetLayoutAlgorithm(LayoutAlgorithm algorithm) { Algorithm = algorithm; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) { return false; }
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    /// <summary>Keeps what it loaded (a URL or HTML) with its back history.</summary>
    public class WebView : View
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        readonly List<Page> history = new List<Page>();
        int index = -1;
        WebViewClient client;

        class Page
        {
            public string Url, Html, BaseUrl;
        }

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get { return index < 0 ? null : history[index].Url; } }
        public string Html { get { return index < 0 ? null : history[index].Html; } }

        public void SetWebViewClient(WebViewClient client) { this.client = client; }

        /// <summary>
        /// Nothing is fetched here: the URL is only recorded, and Links reads the page later.
        /// Android starts loading it.
        /// </summary>
        public void LoadUrl(string url) { Load(new Page { Url = url }); }

        public void LoadData(string data, string mimeType, string encoding) { Load(new Page { Html = data }); }

        /// <summary>
        /// The MIME type, encoding and historyUrl are ignored, so the page has no URL and
        /// OnPageFinished gets about:blank. Android records historyUrl as the history entry.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Load(new Page { Html = data, BaseUrl = baseUrl });
        }

        void Load(Page page)
        {
            history.RemoveRange(index + 1, history.Count - index - 1);
            history.Add(page);
            index = history.Count - 1;
            Finished();
        }

        void Finished()
        {
            var c = client;
            var url = Url ?? "about:blank";
            if (c != null)
                Post(() => c.OnPageFinished(this, url));
        }

        public bool CanGoBack() { return index > 0; }

        public void GoBack()
        {
            if (!CanGoBack())
                return;
            index--;
            Finished();
        }

        // Pages load at once on the stand-in, so nothing is in flight.
        public void StopLoading() { }

        /// <summary>The links of the page shown: its HTML, or the page fetched from its URL.</summary>
        public List<string> Links()
        {
            string html = Html, baseUrl = index < 0 ? null : history[index].BaseUrl ?? Url;
            if (html == null && Url != null)
            {
                // The replacement servers speak plain http only.
                try { html = http.GetStringAsync(Regex.Replace(Url, "^https://", "http://")).GetAwaiter().GetResult(); }
                catch (Exception) { html = ""; }
            }
            var links = new List<string>();
            foreach (Match m in Regex.Matches(html ?? "", "href\\s*=\\s*[\"']([^\"']+)[\"']", RegexOptions.IgnoreCase))
            {
                var href = System.Net.WebUtility.HtmlDecode(m.Groups[1].Value);
                if (href.StartsWith("#") || href.StartsWith("javascript:"))
                    continue;
                System.Uri abs;
                if (baseUrl != null && System.Uri.TryCreate(new System.Uri(baseUrl), href, out abs))
                    href = abs.ToString();
                links.Add(href);
            }
            return links;
        }

        /// <summary>The user taps link number n of the page: its client may take the URL, else the view loads it.</summary>
        public string TapLink(int n)
        {
            RequestFocus();
            var links = Links();
            if (n < 0 || n >= links.Count)
                return null;
            var url = links[n];
            if (client == null || !client.ShouldOverrideUrlLoading(this, url))
                LoadUrl(url);
            return url;
        }
    }
}
