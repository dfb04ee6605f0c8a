// Stand-in for Android.Content, Android.Content.PM, Android.Content.Res and Android.OS (Mono.Android).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, Append = 32768 }

    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string LayoutInflaterService = "layout_inflater";
        public const string NotificationService = "notification";

        public virtual Resources Resources { get { return Resources.App; } }
        public AssetManager Assets { get { return AssetManager.App; } }
        public PackageManager PackageManager { get { return new PackageManager(); } }
        public string PackageName { get { return PackageManager.Package; } }
        public Context ApplicationContext { get { return AndroidHost.Application; } }

        /// <summary>
        /// Nothing checks for a new-task flag, so the Application can start activities here.
        /// Android requires that flag when a context that is not an activity starts one.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            AndroidHost.StartActivity(this, intent);
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return new SharedPreferences(name);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return Android.Views.LayoutInflater.From(this);
                case NotificationService: return NotificationManager.Instance;
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                default: return null;
            }
        }
    }

    public class ContextWrapper : Context
    {
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        public Intent() { }
        public Intent(Context context, System.Type type) { Component = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }
        public System.Type Component { get; private set; }
        /// <summary>
        /// This stub always gives the live bundle. Android's Extras is null on an intent without
        /// extras and otherwise a copy.
        /// </summary>
        public Bundle Extras { get; } = new Bundle();

        public Intent SetClass(Context context, System.Type type) { Component = type; return this; }
        /// <summary>
        /// Data is left as it was, whereas Android's SetType clears any data set before.
        /// </summary>
        public Intent SetType(string type) { Type = type; return this; }
        public Intent PutExtra(string name, string value) { Extras.Put(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { Extras.Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { Extras.Put(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Extras.Put(name, value); return this; }
        public string GetStringExtra(string name) { return Extras.GetString(name); }
        public int GetIntExtra(string name, int defaultValue) { return Extras.Get(name) is int i ? i : defaultValue; }

        public override string ToString()
        {
            var parts = new List<string> { Action ?? Component?.FullName };
            if (Data != null) parts.Add(Data.ToString());
            if (Type != null) parts.Add("type=" + Type);
            foreach (var key in Extras.Keys)
            {
                var v = Extras.Get(key);
                parts.Add(key + "=" + (v is string[] a ? "[" + string.Join(", ", a) + "]" : Convert.ToString(v)));
            }
            return string.Join(" ", parts).Replace("\r", "").Replace("\n", " / ");
        }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
        void Apply();
    }

    /// <summary>Preferences kept as a JSON file under the app's personal folder.</summary>
    class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly object gate = new object();
        readonly string file;
        readonly Dictionary<string, string> changes = new Dictionary<string, string>();

        internal SharedPreferences(string name)
        {
            file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "shared_prefs", name + ".json");
        }

        Dictionary<string, string> Load()
        {
            return File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
        }

        /// <summary>
        /// Every call reads the whole file again, and each GetSharedPreferences call makes a new
        /// object. Android keeps one cached instance per name and reads from memory.
        /// </summary>
        public string GetString(string key, string defValue)
        {
            lock (gate)
                return Load().TryGetValue(key, out var v) ? v : defValue;
        }

        public ISharedPreferencesEditor Edit() { return new SharedPreferences(System.IO.Path.GetFileNameWithoutExtension(file)); }

        public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }

        public bool Commit()
        {
            lock (gate)
            {
                var all = Load();
                foreach (var c in changes)
                    all[c.Key] = c.Value;
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
                File.WriteAllText(file, JsonSerializer.Serialize(all));
                return true;
            }
        }

        /// <summary>
        /// The file is written before returning, as Commit does. Android's Apply changes memory at
        /// once and writes to disk in the background.
        /// </summary>
        public void Apply() { Commit(); }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BroadcastReceiverAttribute : Attribute
    {
        public string Permission { get; set; }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    /// <summary>Reads the app project's Properties/AndroidManifest.xml.</summary>
    public class PackageManager : Java.Lang.Object
    {
        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }

        internal static System.Xml.Linq.XElement Manifest
        {
            get { return System.Xml.Linq.XDocument.Load(AndroidHost.AppPath("Properties", "AndroidManifest.xml")).Root; }
        }

        internal static string Package { get { return (string)Manifest.Attribute("package"); } }

        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var m = Manifest;
            if ((string)m.Attribute("package") != packageName)
                throw new NameNotFoundException(packageName);
            return new PackageInfo
            {
                PackageName = packageName,
                VersionName = (string)m.Attribute(AndroidHost.AndroidNs + "versionName"),
                VersionCode = (int?)m.Attribute(AndroidHost.AndroidNs + "versionCode") ?? 0
            };
        }
    }
}

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager App = new AssetManager();

        internal string PathOf(string name)
        {
            var path = AndroidHost.AppPath("Assets", name);
            if (!File.Exists(path))
                throw new global::System.IO.FileNotFoundException("asset not found: " + name);
            return path;
        }
    }

    /// <summary>Colours and strings from Resources/values, drawables from Resources/drawable*.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources App = new Resources();

        public class NotFoundException : global::System.Exception
        {
            public NotFoundException(string name) : base("resource not found: " + name) { }
        }

        public static Resources System { get { return App; } }

        public Android.Util.DisplayMetrics DisplayMetrics { get { return new Android.Util.DisplayMetrics(); } }

        static string Name(string kind, int id)
        {
            return AndroidHost.ResourceName(kind, id) ?? throw new NotFoundException(kind + " 0x" + id.ToString("x"));
        }

        public Color GetColor(int id)
        {
            return Color.ParseColor(AndroidHost.Value("color", Name("Color", id)));
        }

        public string GetString(int id)
        {
            return AndroidHost.Value("string", Name("String", id));
        }

        public Drawable GetDrawable(int id)
        {
            var name = Name("Drawable", id);
            if (!AndroidHost.DrawableExists(name))
                throw new NotFoundException("drawable/" + name);
            return new Drawable("@drawable/" + name);
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();
        internal IEnumerable<string> Keys { get { return map.Keys; } }
        internal object Get(string key) { return map.TryGetValue(key, out var v) ? v : null; }
        internal void Put(string key, object value) { map[key] = value; }
        public string GetString(string key) { return Get(key) as string; }
    }

    public enum BuildVersionCodes { Honeycomb = 11, Kitkat = 19 }

    /// <summary>The stand-in phone's build: a generic KitKat device.</summary>
    public static class Build
    {
        public static string Manufacturer { get { return "generic"; } }
        public static string Model { get { return "stand-in phone"; } }

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.Kitkat; } }
            public static string Codename { get { return "REL"; } }
        }
    }
}
