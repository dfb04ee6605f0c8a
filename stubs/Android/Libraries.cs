// Stand-in for the app's outside Android libraries: Google Analytics, GCM client, notification hub, sticky list headers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Analytics.Tracking
{
    /// <summary>Every hit is kept in Hits and reported as "analytics: TYPE SCREEN".</summary>
    public class Tracker : Java.Lang.Object
    {
        public static readonly List<IDictionary<string, string>> Hits = new List<IDictionary<string, string>>();
        readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public void Set(string key, string value)
        {
            lock (fields)
                fields[key] = value;
        }

        public void Send(IDictionary<string, string> parameters)
        {
            Dictionary<string, string> hit;
            lock (fields)
                hit = new Dictionary<string, string>(fields);
            foreach (var p in parameters)
                hit[p.Key] = p.Value;
            lock (Hits)
                Hits.Add(hit);
            string type, screen;
            hit.TryGetValue("&t", out type);
            hit.TryGetValue("&cd", out screen);
            AndroidHost.Report("analytics: " + type + " " + screen);
        }
    }

    public class EasyTracker : Tracker
    {
        static EasyTracker instance;

        public static EasyTracker GetInstance(Context context)
        {
            lock (Hits)
                return instance ?? (instance = new EasyTracker());
        }

        internal static void Reset()
        {
            lock (Hits)
            {
                instance = null;
                Hits.Clear();
            }
        }

        public void ActivityStart(Activity activity)
        {
            Send(new Dictionary<string, string> { { "&t", "start" }, { "&cd", activity.GetType().FullName } });
        }

        public void ActivityStop(Activity activity)
        {
            Send(new Dictionary<string, string> { { "&t", "stop" }, { "&cd", activity.GetType().FullName } });
        }
    }

    public class MapBuilder : Java.Lang.Object
    {
        readonly Dictionary<string, string> map = new Dictionary<string, string>();

        public static MapBuilder CreateAppView() { return new MapBuilder().Set("&t", "appview"); }

        public MapBuilder Set(string key, string value) { map[key] = value; return this; }

        public IDictionary<string, string> Build() { return new Dictionary<string, string>(map); }
    }

    /// <summary>Hits are recorded at once; the period is only kept.</summary>
    public class GAServiceManager : Java.Lang.Object
    {
        public static GAServiceManager Instance { get; } = new GAServiceManager();
        public int LocalDispatchPeriod { get; private set; }
        public void SetLocalDispatchPeriod(int seconds) { LocalDispatchPeriod = seconds; }
    }
}

namespace Gcm.Client
{
    public static class Constants
    {
        public const string PERMISSION_GCM_INTENTS = "com.google.android.c2dm.permission.SEND";
        public const string INTENT_FROM_GCM_MESSAGE = "com.google.android.c2dm.intent.RECEIVE";
        public const string INTENT_FROM_GCM_REGISTRATION_CALLBACK = "com.google.android.c2dm.intent.REGISTRATION";
        public const string INTENT_FROM_GCM_LIBRARY_RETRY = "com.google.android.gcm.intent.RETRY";
        public const string EXTRA_REGISTRATION_ID = "registration_id";
    }

    public partial class Resource
    {
        public class String
        {
            public static int library_name;
        }
    }

    public abstract class GcmServiceBase : IntentService
    {
        protected GcmServiceBase(params string[] senderIds) { SenderIds = senderIds; }

        public string[] SenderIds { get; }

        protected internal abstract void OnRegistered(Context context, string registrationId);
        protected internal abstract void OnUnRegistered(Context context, string registrationId);
        protected internal abstract void OnMessage(Context context, Intent intent);
        protected internal abstract void OnError(Context context, string errorId);
        protected internal virtual bool OnRecoverableError(Context context, string errorId) { return true; }
    }

    /// <summary>Hands GCM intents to one instance of the app's service.</summary>
    public abstract class GcmBroadcastReceiverBase<TService> : BroadcastReceiver where TService : GcmServiceBase, new()
    {
        static TService service;

        /// <summary>
        /// This stub calls the handlers directly on one shared service instance and on the caller's
        /// thread, unlike the GCM client library, whose receiver passes the intent on to the
        /// service to handle.
        /// </summary>
        public override void OnReceive(Context context, Intent intent)
        {
            TService s;
            lock (typeof(TService))
                s = service ?? (service = new TService());
            var app = context.ApplicationContext;
            if (intent.Action == Constants.INTENT_FROM_GCM_MESSAGE)
                s.OnMessage(app, intent);
            else if (intent.Action == Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK)
            {
                var id = intent.GetStringExtra(Constants.EXTRA_REGISTRATION_ID);
                if (!string.IsNullOrEmpty(id))
                    s.OnRegistered(app, id);
                else
                    s.OnError(app, intent.GetStringExtra("error"));
            }
        }
    }

    public static class GcmClient
    {
        const string Prefs = "com.google.android.gcm", RegId = "regId";

        // The stand-in phone always has the services GCM needs.
        public static void CheckDevice(Context context) { }

        /// <summary>The manifest must ask for the permissions GCM needs.</summary>
        public static void CheckManifest(Context context)
        {
            var manifest = Android.Content.PM.PackageManager.Manifest;
            var used = manifest.Elements("uses-permission").Select(e => (string)e.Attribute(AndroidHost.AndroidNs + "name")).ToList();
            foreach (var p in new[] { "com.google.android.c2dm.permission.RECEIVE", context.PackageName + ".permission.C2D_MESSAGE" })
                if (!used.Contains(p))
                    throw new InvalidOperationException("Application does not define permission " + p);
        }

        public static string GetRegistrationId(Context context)
        {
            return context.GetSharedPreferences(Prefs, FileCreationMode.Private).GetString(RegId, "");
        }

        public static bool IsRegistered(Context context) { return GetRegistrationId(context) != ""; }

        /// <summary>Delivers the phone's registration id (made on the first call) to the app's receiver.</summary>
        public static void Register(Context context, params string[] senderIds)
        {
            // This stub ignores senderIds and never contacts Google: the id is made and stored
            // locally, and the callback follows at once rather than when a server replies.
            var id = GetRegistrationId(context);
            if (id == "")
                id = "APA91" + Guid.NewGuid().ToString("N");
            context.GetSharedPreferences(Prefs, FileCreationMode.Private).Edit().PutString(RegId, id).Commit();
            var intent = new Intent(Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK);
            intent.PutExtra(Constants.EXTRA_REGISTRATION_ID, id);
            // The Task is dropped, so Register returns before any receiver has run.
            Deliver(context, intent);
        }

        /// <summary>Runs the app receivers whose intent filter takes the action, off the UI thread.</summary>
        public static Task Deliver(Context context, Intent intent)
        {
            // This stub finds receivers by reflecting on their IntentFilter attributes in the app
            // assembly, not by reading the manifest, and it checks no permission before
            // delivering.
            var receivers = AndroidHost.AppAssembly.GetTypes()
                .Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract)
                .Where(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)))
                .ToList();
            return Task.Run(() => receivers.ForEach(t => ((BroadcastReceiver)Activator.CreateInstance(t)).OnReceive(context, intent)));
        }
    }
}

namespace ByteSmith.WindowsAzure.Messaging
{
    public partial class Resource
    {
        public class String
        {
            public static int library_name;
        }
    }

    public class Registration
    {
        public string NotificationHubPath { get; internal set; }
        public string RegistrationId { get; internal set; }
        public string PNSHandle { get; internal set; }
        public IList<string> Tags { get; internal set; }
    }

    /// <summary>Keeps the registrations made on this phone and reports each change.</summary>
    public class NotificationHub
    {
        public static readonly List<Registration> Registrations = new List<Registration>();
        readonly string path;

        /// <summary>
        /// This stub ignores the connection string and never contacts Azure: registrations live
        /// only in the static Registrations list.
        /// </summary>
        public NotificationHub(string notificationHubPath, string connectionString)
        {
            path = notificationHubPath;
        }

        public Task<Registration> RegisterNativeAsync(string gcmRegistrationId, IEnumerable<string> tags = null)
        {
            var r = new Registration
            {
                NotificationHubPath = path,
                RegistrationId = Guid.NewGuid().ToString("N"),
                PNSHandle = gcmRegistrationId,
                Tags = (tags ?? Enumerable.Empty<string>()).ToList()
            };
            lock (Registrations)
                Registrations.Add(r);
            AndroidHost.Report("hub: registered " + gcmRegistrationId);
            return Task.FromResult(r);
        }

        public Task UnregisterAllAsync(string gcmRegistrationId)
        {
            int removed;
            lock (Registrations)
                removed = Registrations.RemoveAll(r => r.PNSHandle == gcmRegistrationId);
            AndroidHost.Report("hub: unregistered " + removed + " for " + gcmRegistrationId);
            return Task.CompletedTask;
        }
    }
}

namespace com.refractored.components.stickylistheaders
{
    public partial class Resource
    {
        public class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }

    public interface IStickyListHeadersAdapter
    {
        View GetHeaderView(int position, View convertView, ViewGroup parent);
        long GetHeaderId(int position);
    }

    /// <summary>A list that also asks a header view for the first row of each header id.</summary>
    public class StickyListHeadersListView : ListView
    {
        readonly Dictionary<int, View> headers = new Dictionary<int, View>();

        public StickyListHeadersListView(Context context) : base(context) { }
        public StickyListHeadersListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public IReadOnlyDictionary<int, View> Headers { get { return headers; } }

        internal override void OnDataChanged()
        {
            base.OnDataChanged();
            headers.Clear();
            var h = Adapter as IStickyListHeadersAdapter;
            if (h != null)
                for (int i = 0; i < Adapter.Count; i++)
                    if (i == 0 || h.GetHeaderId(i) != h.GetHeaderId(i - 1))
                        headers[i] = h.GetHeaderView(i, null, this);
        }
    }
}
