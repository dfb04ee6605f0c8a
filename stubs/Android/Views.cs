// Stand-in for Android.Views, Android.Util and Android.Animation (Mono.Android): the view tree and the layout inflater.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEventActions Action { get; private set; }
        public float RawX { get; private set; }
        public float RawY { get; private set; }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            // Only the action and the coordinates are kept, with x and y going straight into RawX
            // and RawY. Android also keeps the down time, event time and meta state on the event.
            return new MotionEvent { Action = action, RawX = x, RawY = y };
        }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }

        public Context Context { get; }
        public Resources Resources { get { return Context.Resources; } }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public ViewGroup Parent { get; internal set; }
        public Java.Lang.Object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public bool IsFocused { get; private set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        /// <summary>
        /// Width and Height come from the layout parameters here, so a 100 by 50 layout gives 100
        /// and 50, and match_parent or wrap_content gives 0. Android returns the size found by
        /// layout.
        /// </summary>
        public int Width { get { return Math.Max(0, LayoutParameters?.Width ?? 0); } }
        public int Height { get { return Math.Max(0, LayoutParameters?.Height ?? 0); } }
        public int Top { get { return 0; } }
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float X { get { return TranslationX; } }
        public Drawable Background { get; private set; }

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;

        public bool HasClickHandler { get { return Click != null; } }
        public bool HasTouchHandler { get { return Touch != null; } }

        /// <summary>True when this view and all its parents are visible.</summary>
        public bool IsShown { get { return Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown); } }

        public void SetX(float x) { TranslationX = x; }
        public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }
        public void SetBackgroundDrawable(Drawable drawable) { Background = drawable; }

        public bool PerformClick()
        {
            var handler = Click;
            if (handler == null)
                return false;
            handler(this, EventArgs.Empty);
            return true;
        }

        public bool DispatchTouchEvent(MotionEvent e)
        {
            var handler = Touch;
            if (handler == null)
                return false;
            var args = new TouchEventArgs(true, e);
            handler(this, args);
            return args.Handled;
        }

        /// <summary>
        /// Focus moves here whatever Focusable, Enabled or Visibility say, and the call always
        /// returns true. Android refuses a view that cannot take focus and returns false.
        /// </summary>
        public bool RequestFocus()
        {
            var root = this;
            while (root.Parent != null)
                root = root.Parent;
            foreach (var v in root.Descendants())
                v.IsFocused = false;
            IsFocused = true;
            return true;
        }

        internal IEnumerable<View> Descendants()
        {
            yield return this;
            var group = this as ViewGroup;
            if (group != null)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var v in group.GetChildAt(i).Descendants())
                        yield return v;
        }

        public bool Post(Action action) { AndroidHost.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { AndroidHost.PostDelayed(action, delayMillis); return true; }

        /// <summary>Nothing scrolls on the stand-in: every view shows its top.</summary>
        public virtual bool CanScrollVertically(int direction) { return false; }

        public virtual View FindViewById(int id) { return Id == id ? this : null; }

        public T FindViewById<T>(int id) where T : View { return Cast<T>(FindViewById(id)); }

        internal static T Cast<T>(View view) where T : View
        {
            if (view == null || view is T)
                return (T)view;
            throw new InvalidCastException(view.GetType().Name + " " + AndroidHost.ResourceName("Id", view.Id) + " is not a " + typeof(T).Name);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount { get { return children.Count; } }
        public View GetChildAt(int index) { return index >= 0 && index < children.Count ? children[index] : null; }

        public void AddView(View child) { AddView(child, -1); }

        public void AddView(View child, int index)
        {
            // Android throws Java.Lang.IllegalStateException here and gives a child without layout
            // parameters a default set. This stub throws InvalidOperationException and leaves
            // LayoutParameters null.
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            child.Parent = this;
            children.Insert(index < 0 ? children.Count : index, child);
        }

        public void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var c in children)
                c.Parent = null;
            children.Clear();
        }

        public override View FindViewById(int id)
        {
            if (Id == id)
                return this;
            foreach (var c in children)
            {
                var found = c.FindViewById(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom;
            }
        }
    }

    public class Display : Java.Lang.Object
    {
        public int Width { get { return AndroidHost.ScreenWidth; } }
        public int Height { get { return AndroidHost.ScreenHeight; } }
        public void GetMetrics(DisplayMetrics outMetrics) { outMetrics.Fill(); }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get { return new Display(); } }
    }

    /// <summary>Builds views from Resources/layout/NAME.axml of the app project.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static Dictionary<string, Type> viewTypes;
        readonly Context context;

        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var xml = AndroidHost.Layout(resource);
            if (xml.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InflateException("<merge /> can be used only with a root and attachToRoot=true");
                foreach (var child in xml.Elements())
                    Build(child, root);
                return root;
            }
            var view = Build(xml, null);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View Build(XElement e, ViewGroup parent)
        {
            var ns = AndroidHost.AndroidNs;
            View view;
            if (e.Name.LocalName == "include")
            {
                var layout = ((string)e.Attribute("layout") ?? "").Split('/').Last();
                view = Inflate(AndroidHost.ResourceId("Layout", layout), null, false);
            }
            else
            {
                var type = ViewType(e.Name.LocalName);
                var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
                view = (View)(ctor != null ? ctor.Invoke(new object[] { context, new AttributeSet(e) }) : Activator.CreateInstance(type, context));
            }
            // Only id, visibility, tag, text, src, layout_width and layout_height are read below.
            // Android also applies every other attribute the view knows, such as colours, padding
            // and margins.
            var id = (string)e.Attribute(ns + "id");
            if (id != null && id.StartsWith("@") && !id.StartsWith("@android:"))
            {
                var name = id.Split('/').Last();
                view.Id = AndroidHost.ResourceId("Id", name);
                if (view.Id == 0)
                    throw new InflateException("no Resource.Id." + name);
            }
            var visibility = (string)e.Attribute(ns + "visibility");
            if (visibility != null)
                view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            var tag = (string)e.Attribute(ns + "tag");
            if (tag != null)
                view.Tag = tag;
            var text = (string)e.Attribute(ns + "text");
            if (text != null && view is TextView)
                ((TextView)view).Text = text.StartsWith("@string/") ? AndroidHost.Value("string", text.Substring(8)) : text;
            var src = (string)e.Attribute(ns + "src");
            if (src != null && src.StartsWith("@drawable/") && view is ImageView)
                ((ImageView)view).SetImageResource(AndroidHost.ResourceId("Drawable", src.Substring(10)));
            var width = (string)e.Attribute(ns + "layout_width");
            var height = (string)e.Attribute(ns + "layout_height");
            // These are always plain ViewGroup.LayoutParams, and a missing size becomes
            // wrap_content. Android builds the parent's own subclass, such as
            // LinearLayout.LayoutParams with margins and weight, and fails on a missing size.
            if (width != null || height != null)
                view.LayoutParameters = new ViewGroup.LayoutParams(Dimension(width), Dimension(height));
            if (parent != null)
                parent.AddView(view);
            var group = view as ViewGroup;
            foreach (var child in e.Elements())
            {
                if (group == null)
                    throw new InflateException(e.Name.LocalName + " cannot hold child views");
                Build(child, group);
            }
            return view;
        }

        static int Dimension(string value)
        {
            if (value == null || value == "wrap_content")
                return ViewGroup.LayoutParams.WrapContent;
            if (value == "match_parent" || value == "fill_parent")
                return ViewGroup.LayoutParams.MatchParent;
            var digits = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            float n;
            if (!float.TryParse(digits, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out n))
                return ViewGroup.LayoutParams.WrapContent;
            // Android rounds to whole pixels and knows pt, in and mm. Here the value is cut
            // instead: at density 1.5, 15dp gives 22 here and 23 on Android, and 10pt stays 10.
            return (int)(value.EndsWith("dp") || value.EndsWith("dip") || value.EndsWith("sp") ? n * AndroidHost.Density : n);
        }

        /// <summary>Short names (TextView), Java names (android.support.v4.view.ViewPager) and app classes.</summary>
        static Type ViewType(string name)
        {
            if (viewTypes == null)
            {
                // Names match without regard to case here, so textview finds TextView, which
                // Android would reject.
                var map = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                foreach (var asm in new[] { AndroidHost.AppAssembly, typeof(View).Assembly })
                    foreach (var t in asm.GetTypes().Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract))
                    {
                        map[t.FullName] = t;
                        map[t.Name] = t;
                    }
                viewTypes = map;
            }
            Type type;
            if (viewTypes.TryGetValue(name, out type) || viewTypes.TryGetValue(name.Split('.').Last(), out type))
                return type;
            throw new InflateException("unknown view class " + name);
        }

        class AttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly XElement element;
            public AttributeSet(XElement element) { this.element = element; }
            public int AttributeCount { get { return element.Attributes().Count(); } }
            public string GetAttributeValue(string namespaceUri, string name)
            {
                return (string)element.Attribute(XName.Get(name, namespaceUri ?? ""));
            }
        }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

    public interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeValue(string namespaceUri, string name);
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public float ScaledDensity { get; set; }

        internal DisplayMetrics Fill()
        {
            WidthPixels = AndroidHost.ScreenWidth;
            HeightPixels = AndroidHost.ScreenHeight;
            Density = ScaledDensity = AndroidHost.Density;
            return this;
        }
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                default: return value;
            }
        }
    }
}

namespace Android.Animation
{
    /// <summary>Sets the property to its last value when the duration has passed, then ends.</summary>
    public class ObjectAnimator : Java.Lang.Object
    {
        Java.Lang.Object target;
        string property;
        float[] values;
        long duration = 300;

        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values)
        {
            return new ObjectAnimator { target = target, property = propertyName, values = values };
        }

        public ObjectAnimator SetDuration(long duration)
        {
            this.duration = duration;
            return this;
        }

        public void Start()
        {
            var prop = target.GetType().GetProperty(char.ToUpperInvariant(property[0]) + property.Substring(1));
            if (prop == null)
                throw new MissingMemberException(target.GetType().Name, property);
            // The first value is set at once and the last after the duration, with nothing in
            // between. With one value, as in OfFloat(v, "alpha", 1f), the end value applies at
            // once, while Android animates to it from the current value.
            prop.SetValue(target, values[0]);
            AnimationStart?.Invoke(this, EventArgs.Empty);
            AndroidHost.PostDelayed(() =>
            {
                prop.SetValue(target, values[values.Length - 1]);
                AnimationEnd?.Invoke(this, EventArgs.Empty);
            }, duration);
        }
    }
}
