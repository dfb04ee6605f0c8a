// Stand-in for the Android system: the UI thread, the activity stack and the app project's resources.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    /// <summary>
    /// Runs one app: its Application, its activities on a single UI thread, and reports what the
    /// user would notice (external intents, notifications, analytics, errors) to an output sink.
    /// </summary>
    public static class AndroidHost
    {
        public const int ScreenWidth = 720, ScreenHeight = 1280;
        public const float Density = 2f;
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        static BlockingCollection<Action> queue;
        static Thread uiThread;
        static int busy, delayed;
        static long lastWork;
        static Action<string> output;
        static readonly object outputLock = new object();
        static readonly List<Activity> stack = new List<Activity>();
        static Dictionary<string, Dictionary<int, string>> names;
        static Dictionary<string, XElement> layouts;
        static Dictionary<string, string> values;

        public static Assembly AppAssembly { get; private set; }
        public static string AppDir { get; private set; }
        public static Application Application { get; private set; }
        public static readonly List<Intent> ExternalIntents = new List<Intent>();

        public static Activity Top { get { lock (stack) return stack.Count == 0 ? null : stack[stack.Count - 1]; } }
        public static Activity[] Activities { get { lock (stack) return stack.ToArray(); } }
        public static bool OnUiThread { get { return Thread.CurrentThread == uiThread; } }

        /// <summary>Creates the app's [Application] class and starts its MainLauncher activity.</summary>
        public static void Start(Assembly app, Action<string> sink)
        {
            Stop();
            AppAssembly = app;
            output = sink;
            AppDir = FindAppDir(app);
            names = null; layouts = new Dictionary<string, XElement>(); values = null;
            lock (stack) stack.Clear();
            ExternalIntents.Clear();
            NotificationManager.Notifications.Clear();
            Google.Analytics.Tracking.EasyTracker.Reset();
            ByteSmith.WindowsAzure.Messaging.NotificationHub.Registrations.Clear();
            queue = new BlockingCollection<Action>();
            uiThread = new Thread(Loop) { IsBackground = true, Name = "main" };
            uiThread.Start();
            Invoke(() =>
            {
                var types = app.GetTypes();
                var appType = types.First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
                var ctor = appType.GetConstructor(new[] { typeof(IntPtr), typeof(JniHandleOwnership) });
                Application = (Application)(ctor != null ? ctor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }) : Activator.CreateInstance(appType));
                Application.OnCreate();
                Application.StartActivity(new Intent(Application, Launcher));
            });
        }

        static Type Launcher { get { return AppAssembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true); } }

        /// <summary>Closes every activity and starts the MainLauncher activity again; the Application stays.</summary>
        public static void Relaunch()
        {
            Invoke(() =>
            {
                foreach (var a in Activities.Reverse())
                {
                    if (a.resumed)
                        Pause(a);
                    Stop(a);
                    a.OnDestroy();
                }
                lock (stack) stack.Clear();
                Application.StartActivity(new Intent(Application, Launcher));
            });
        }

        public static void Stop()
        {
            if (queue == null)
                return;
            if (Application != null)
                Invoke(Application.OnTerminate);
            queue.CompleteAdding();
            uiThread.Join(2000);
            queue = null;
            Application = null;
        }

        /// <summary>
        /// An exception thrown by a posted action is reported, and the loop goes on with the next
        /// action. On Android an uncaught exception on the main thread ends the app.
        /// </summary>
        static void Loop()
        {
            foreach (var action in queue.GetConsumingEnumerable())
            {
                busy = 1;
                try { action(); }
                catch (Exception e) { ReportError(e); }
                finally { lastWork = Environment.TickCount64; busy = 0; }
            }
        }

        public static void Report(string line)
        {
            lock (outputLock)
                output?.Invoke(line);
        }

        public static void ReportError(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            var at = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0);
            Report("error: " + e.GetType().Name + ": " + e.Message + (at != null ? " (" + at + ")" : ""));
        }

        public static void Post(Action action)
        {
            queue?.Add(action);
        }

        public static void PostDelayed(Action action, long delayMillis)
        {
            // Short delays count as pending work, so WaitIdle waits for them.
            bool counted = delayMillis <= 2000;
            if (counted)
                Interlocked.Increment(ref delayed);
            Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(_ =>
            {
                Post(action);
                if (counted)
                    Interlocked.Decrement(ref delayed);
            });
        }

        /// <summary>Runs the action on the UI thread and waits for it; errors are reported.</summary>
        public static void Invoke(Action action)
        {
            if (OnUiThread)
            {
                action();
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Post(() => { try { action(); } finally { done.Set(); } });
                done.Wait();
            }
        }

        /// <summary>Waits until the UI queue has been idle for quietMillis (at most maxMillis).</summary>
        public static void WaitIdle(int quietMillis = 300, int maxMillis = 20000)
        {
            long start = Environment.TickCount64;
            while (Environment.TickCount64 - start < maxMillis && !IsIdle(quietMillis))
                Thread.Sleep(20);
        }

        /// <summary>True when the UI queue is empty, nothing is due soon and nothing ran for quietMillis.</summary>
        public static bool IsIdle(int quietMillis)
        {
            return queue == null || (queue.Count == 0 && busy == 0 && delayed == 0 && Environment.TickCount64 - lastWork >= quietMillis);
        }

        // ---- activities

        internal static void StartActivity(Context from, Intent intent)
        {
            Post(() => Launch(intent));
        }

        /// <summary>
        /// Every launch creates a new instance on top of the stack, whereas Android may reuse an
        /// existing one depending on launch mode and intent flags. An intent with no component
        /// counts as leaving the app, whereas Android resolves it against the intent filters of
        /// every installed app, this one included.
        /// </summary>
        static void Launch(Intent intent)
        {
            if (intent.Component == null)
            {
                ExternalIntents.Add(intent);
                Report("external: " + intent);
                return;
            }
            var prev = Top;
            var act = (Activity)Activator.CreateInstance(intent.Component);
            act.Intent = intent;
            if (prev != null && prev.resumed)
                Pause(prev);
            lock (stack) stack.Add(act);
            act.OnCreate(null);
            act.OnStart();
            act.started = true;
            Resume(act);
            act.OnAttachedToWindow();
            act.OnWindowFocusChanged(true);
            if (prev != null)
            {
                Stop(prev);
                if (prev.NoHistory)
                {
                    lock (stack) stack.Remove(prev);
                    prev.OnDestroy();
                }
            }
        }

        internal static void Finish(Activity a)
        {
            Post(() =>
            {
                int i;
                lock (stack) i = stack.IndexOf(a);
                if (i < 0)
                    return;
                bool wasTop = a == Top;
                if (a.resumed)
                    Pause(a);
                lock (stack) stack.Remove(a);
                var top = Top;
                if (wasTop && top != null)
                {
                    top.OnRestart();
                    top.OnStart();
                    top.started = true;
                    Resume(top);
                    top.OnWindowFocusChanged(true);
                }
                Stop(a);
                a.OnDestroy();
                if (Top == null)
                    Report("app closed");
            });
        }

        static void Resume(Activity a)
        {
            a.OnResume();
            a.resumed = true;
            a.DispatchResume();
        }

        static void Pause(Activity a)
        {
            a.OnPause();
            a.resumed = false;
            a.DispatchPause();
        }

        static void Stop(Activity a)
        {
            if (!a.started)
                return;
            a.started = false;
            a.OnStop();
        }

        /// <summary>The back key: a showing dialog takes it first, else the top activity.</summary>
        public static void Back()
        {
            var top = Top;
            if (top == null)
                return;
            var dialog = top.dialogs.LastOrDefault(d => d.IsShowing);
            if (dialog == null)
                top.OnBackPressed();
            else if (dialog.Cancelable)
                dialog.Cancel();
            else
                Report("back: a dialog is showing");
        }

        // ---- resources of the app project

        static string FindAppDir(Assembly app)
        {
            var dir = Environment.GetEnvironmentVariable("ANDROID_APP_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = app.GetCustomAttributes<AssemblyMetadataAttribute>().FirstOrDefault(a => a.Key == "AndroidProjectDir")?.Value;
            return dir;
        }

        public static string AppPath(params string[] parts)
        {
            return Path.Combine(new[] { AppDir }.Concat(parts).ToArray());
        }

        /// <summary>Name of the field with this value in the app's Resource.KIND class.</summary>
        public static string ResourceName(string kind, int id)
        {
            if (names == null)
            {
                var res = AppAssembly.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
                var all = new Dictionary<string, Dictionary<int, string>>();
                foreach (var nested in res.GetNestedTypes())
                {
                    var map = new Dictionary<int, string>();
                    foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        map[(int)f.GetValue(null)] = f.Name;
                    all[nested.Name] = map;
                }
                names = all;
            }
            Dictionary<int, string> m;
            string name;
            return names.TryGetValue(kind, out m) && m.TryGetValue(id, out name) ? name : null;
        }

        public static int ResourceId(string kind, string name)
        {
            ResourceName(kind, 0);
            Dictionary<int, string> m;
            return names.TryGetValue(kind, out m) ? m.FirstOrDefault(p => p.Value == name).Key : 0;
        }

        internal static XElement Layout(int id)
        {
            var name = ResourceName("Layout", id) ?? throw new Android.Content.Res.Resources.NotFoundException("layout 0x" + id.ToString("x"));
            lock (layouts)
            {
                XElement root;
                if (!layouts.TryGetValue(name, out root))
                {
                    var file = new[] { ".axml", ".xml" }.Select(e => AppPath("Resources", "layout", name + e)).FirstOrDefault(File.Exists)
                        ?? throw new Android.Content.Res.Resources.NotFoundException("layout/" + name);
                    layouts[name] = root = XDocument.Load(file).Root;
                }
                return root;
            }
        }

        /// <summary>A value from Resources/values/*.xml, as "color/name" or "string/name".</summary>
        internal static string Value(string kind, string name)
        {
            if (values == null)
            {
                var v = new Dictionary<string, string>();
                // Only the unqualified values folder is read, so values-* folders for language,
                // screen or version are never used. Android picks the best-matching folder for the
                // device.
                var dir = AppPath("Resources", "values");
                if (Directory.Exists(dir))
                    foreach (var file in Directory.GetFiles(dir, "*.xml"))
                        foreach (var e in XDocument.Load(file).Root.Elements())
                            v[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e.Value.Trim();
                values = v;
            }
            string value;
            if (!values.TryGetValue(kind + "/" + name, out value))
                throw new Android.Content.Res.Resources.NotFoundException(kind + "/" + name);
            // A value starting with @ is looked up again by the text after its first slash, within
            // the same kind. A reference to another type or to an android: resource is therefore
            // read as a name of this kind, whereas Android follows the reference to the type and
            // package it names.
            return value.StartsWith("@") ? Value(kind, value.Substring(value.IndexOf('/') + 1)) : value;
        }

        internal static bool DrawableExists(string name)
        {
            var res = AppPath("Resources");
            return Directory.Exists(res) && Directory.GetDirectories(res, "drawable*")
                .Any(d => Directory.GetFiles(d).Any(f => Path.GetFileName(f).Split('.')[0] == name));
        }
    }
}
