// Stand-in phone: runs the app on the stand-in for Android and takes typed gestures, one command a line.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using com.refractored.components.stickylistheaders;

namespace wk2014.device
{
    /// <summary>
    /// The phone: Start runs the app, Run takes one command line (screen, tap ID [N], item ID N, page ID N,
    /// refresh ID, back, push MATCH MESSAGE, notification, wait SECONDS, quit) and returns what the phone
    /// printed since the previous command; everything is also written to the output given.
    /// </summary>
    public class Phone
    {
        static readonly HttpWatch http = new HttpWatch();
        readonly TextWriter output;
        readonly StringBuilder printed = new StringBuilder();

        public Phone(TextWriter output)
        {
            this.output = output ?? TextWriter.Null;
        }

        /// <summary>False after quit, Stop or once the app has closed its last activity.</summary>
        public bool Running { get; private set; }

        /// <summary>Starts the app (the Application once, then the launcher again on every call) and lets it settle.</summary>
        public string Start()
        {
            if (AndroidHost.Application == null)
                AndroidHost.Start(typeof(wk2014.droid.WK2014App).Assembly, Print);
            else
                AndroidHost.Relaunch();
            Running = true;
            Settle(15000);
            return Take();
        }

        /// <summary>Ends the app: its Application terminates and the UI thread stops.</summary>
        public void Stop()
        {
            AndroidHost.Stop();
            Running = false;
        }

        void Print(string line)
        {
            lock (printed)
            {
                output.WriteLine(line);
                printed.AppendLine(line);
            }
        }

        string Take()
        {
            lock (printed)
            {
                var s = printed.ToString();
                printed.Clear();
                return s;
            }
        }

        /// <summary>Runs one command and returns the lines printed since the previous call.</summary>
        public string Run(string line)
        {
            var words = (line ?? "").Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return Take();
            Print("> " + string.Join(" ", words));
            if (AndroidHost.Application == null)
            {
                Print("the phone is off");
                return Take();
            }
            string cmd = words[0], id = words.Length > 1 ? words[1] : null;
            int n = 0;
            if (words.Length > 2)
                int.TryParse(words[2], out n);
            switch (cmd)
            {
                case "screen":
                    Print(Screen());
                    break;
                case "tap":
                    OnView(id, n, Tap);
                    break;
                case "item":
                    OnView(id, 0, v => Item(v, n));
                    break;
                case "page":
                    OnView(id, 0, v => Page(v, n));
                    break;
                case "refresh":
                    OnView(id, 0, Refresh);
                    break;
                case "back":
                    AndroidHost.Invoke(AndroidHost.Back);
                    break;
                case "push":
                    var intent = new Intent(Gcm.Client.Constants.INTENT_FROM_GCM_MESSAGE);
                    intent.PutExtra("match", id ?? "");
                    intent.PutExtra("message", string.Join(" ", words.Skip(2)));
                    Gcm.Client.GcmClient.Deliver(AndroidHost.Application, intent).Wait();
                    break;
                case "notification":
                    if (!NotificationManager.OpenNewest())
                        Print("no notification");
                    break;
                case "wait":
                    double seconds;
                    double.TryParse(id, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds);
                    Thread.Sleep(TimeSpan.FromSeconds(Math.Max(0, seconds)));
                    break;
                case "quit":
                    Stop();
                    return Take();
                default:
                    Print("unknown command " + cmd);
                    break;
            }
            Settle(5000);
            // As on Android the Application stays when the last activity has gone; Start opens the app again.
            if (AndroidHost.Top == null)
                Running = false;
            return Take();
        }

        /// <summary>
        /// Waits (at most maxMillis) until the UI queue has been idle for 300 ms, no web request is in flight
        /// and the app's background work has stopped using the processor.
        /// </summary>
        void Settle(int maxMillis)
        {
            var watch = Stopwatch.StartNew();
            var process = Process.GetCurrentProcess();
            while (watch.ElapsedMilliseconds < maxMillis)
            {
                AndroidHost.WaitIdle(300, Math.Max(1, maxMillis - (int)watch.ElapsedMilliseconds));
                process.Refresh();
                var cpu = process.TotalProcessorTime;
                Thread.Sleep(200);
                process.Refresh();
                if (http.Active <= 0 && (process.TotalProcessorTime - cpu).TotalMilliseconds < 20 && AndroidHost.IsIdle(300))
                    return;
            }
        }

        void OnView(string id, int n, Action<View> action)
        {
            AndroidHost.Invoke(() =>
            {
                var v = Shown().Where(s => s.Id != 0 && AndroidHost.ResourceName("Id", s.Id) == id).Skip(n).FirstOrDefault();
                if (v == null)
                    Print("no view " + id + (n > 0 ? " " + n : ""));
                else
                    action(v);
            });
        }

        /// <summary>A tap goes to the first view up from the one touched that takes it: a click, a list row or a web link.</summary>
        void Tap(View v)
        {
            var web = v as WebView;
            if (web != null)
            {
                var url = web.TapLink(0);
                Print(url == null ? "no link" : "link: " + url);
                return;
            }
            for (; v != null; v = v.Parent)
            {
                if (v.HasClickHandler && v.Enabled)
                {
                    v.PerformClick();
                    return;
                }
                var list = v.Parent as AdapterView;
                if (list != null && !(list is Spinner))
                {
                    int i = IndexOf(list, v);
                    list.PerformItemClick(v, i, list.Adapter.GetItemId(i));
                    return;
                }
            }
            Print("nothing to tap");
        }

        void Item(View v, int n)
        {
            var list = v as AdapterView;
            if (list == null || list.Adapter == null || n < 0 || n >= list.Adapter.Count)
                Print("no row " + n);
            else if (list is Spinner)
                ((Spinner)list).SetSelection(n);
            else
                list.PerformItemClick(list.GetChildAt(n), n, list.Adapter.GetItemId(n));
        }

        void Page(View v, int n)
        {
            var pager = v as ViewPager;
            if (pager == null || pager.Adapter == null || n < 0 || n >= pager.Adapter.Count)
                Print("no page " + n);
            else
                pager.SetCurrentItem(n, true);
        }

        /// <summary>The finger lands on the content under the layout, drags down and lets go.</summary>
        void Refresh(View v)
        {
            while (v != null && !(v is SwipeRefreshLayout))
                v = v.Parent;
            var layout = (SwipeRefreshLayout)v;
            if (layout == null)
            {
                Print("nothing to pull");
                return;
            }
            var touched = Shown(layout).LastOrDefault(c => c.HasTouchHandler || c is AbsListView);
            Touch(touched, MotionEventActions.Down);
            Touch(touched, MotionEventActions.Move);
            (touched as AbsListView)?.DispatchScroll();
            Print(layout.Pull() ? "refreshing" : "no refresh");
            Touch(touched, MotionEventActions.Up);
        }

        static void Touch(View v, MotionEventActions action)
        {
            if (v != null && v.HasTouchHandler)
                v.DispatchTouchEvent(MotionEvent.Obtain(0, 0, action, 0, action == MotionEventActions.Move ? 200 : 0, 0));
        }

        static int IndexOf(ViewGroup group, View child)
        {
            for (int i = 0; i < group.ChildCount; i++)
                if (group.GetChildAt(i) == child)
                    return i;
            return -1;
        }

        // ---- what the screen shows

        static IEnumerable<View> Roots()
        {
            var top = AndroidHost.Top;
            if (top == null)
                return Enumerable.Empty<View>();
            return new View[] { top.ContentRoot }.Concat(top.ShowingDialogs.Select(d => d.ContentRoot));
        }

        /// <summary>The shown views in screen order: visible ones, the current page of pagers, list headers before their rows.</summary>
        static IEnumerable<View> Shown(View root = null)
        {
            return (root == null ? Roots() : new[] { root }).SelectMany(r => Walk(r, 0, null));
        }

        static IEnumerable<View> Walk(View v, int depth, List<string> lines)
        {
            if (v.Visibility != ViewStates.Visible)
                yield break;
            var line = Describe(v);
            if (line != null)
            {
                lines?.Add(new string(' ', depth * 2) + line);
                depth++;
            }
            yield return v;
            var group = v as ViewGroup;
            if (group == null)
                yield break;
            var pager = v as ViewPager;
            var sticky = v as StickyListHeadersListView;
            for (int i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                if (pager != null && pager.IsPage(child) && child != pager.CurrentPage)
                    continue;
                View header;
                if (sticky != null && sticky.Headers.TryGetValue(i, out header))
                {
                    lines?.Add(new string(' ', depth * 2) + "header:");
                    foreach (var h in Walk(header, depth + 1, lines))
                        yield return h;
                }
                if (v is AdapterView && !(v is Spinner) && child.Visibility == ViewStates.Visible)
                    lines?.Add(new string(' ', depth * 2) + "row " + i + ":");
                foreach (var c in Walk(child, v is AdapterView && !(v is Spinner) ? depth + 1 : depth, lines))
                    yield return c;
            }
        }

        /// <summary>One line per view worth showing; plain layouts without an id show only their children.</summary>
        static string Describe(View v)
        {
            var parts = new List<string> { v.GetType().Name };
            var id = v.Id != 0 ? AndroidHost.ResourceName("Id", v.Id) : null;
            if (id != null)
                parts.Add(id);
            var text = v as TextView;
            if (text != null && !string.IsNullOrEmpty(text.Text))
                parts.Add("\"" + text.Text.Replace("\n", " / ") + "\"");
            var image = v as ImageView;
            if (image != null && image.Drawable != null)
                parts.Add("image=" + image.Drawable);
            var web = v as WebView;
            if (web != null)
                parts.Add(web.Url != null ? "url=" + web.Url : "html=\"" + Words(web.Html) + "\"");
            var list = v as AdapterView;
            if (list != null)
                parts.Add("rows=" + (list.Adapter?.Count ?? 0));
            var spinner = v as Spinner;
            if (spinner != null)
                parts.Add("selected=" + spinner.SelectedItemPosition);
            var pager = v as ViewPager;
            if (pager != null)
                parts.Add("pages=" + (pager.Adapter?.Count ?? 0) + " page=" + pager.CurrentItem);
            if (v is ViewGroup && id == null && list == null && pager == null || text != null && id == null && parts.Count == 1)
                return null;
            return string.Join(" ", parts);
        }

        /// <summary>The first words of an HTML text, tags, scripts and styles left out.</summary>
        static string Words(string html)
        {
            var text = Regex.Replace(html ?? "", "<(script|style)[^>]*>.*?</\\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", " "));
            var words = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            var img = Regex.Match(html ?? "", "<img[^>]*src\\s*=\\s*[\"']([^\"']*)", RegexOptions.IgnoreCase);
            if (words.Length == 0 && img.Success)
                return "img " + img.Groups[1].Value;
            return string.Join(" ", words.Take(12)) + (words.Length > 12 ? " ..." : "");
        }

        /// <summary>The top activity's visible views as an indented tree, its showing dialogs below it.</summary>
        public string Screen()
        {
            string screen = null;
            AndroidHost.Invoke(() => screen = Render());
            return screen;
        }

        static string Render()
        {
            var top = AndroidHost.Top;
            if (top == null)
                return "(no activity)";
            var lines = new List<string> { top.GetType().Name };
            foreach (var v in Walk(top.ContentRoot, 1, lines)) { }
            foreach (var d in top.ShowingDialogs)
            {
                var progress = d as ProgressDialog;
                lines.Add("  dialog " + d.GetType().Name + (progress != null ? " \"" + progress.Title + "\" \"" + progress.Message + "\"" : ""));
                foreach (var v in Walk(d.ContentRoot, 2, lines)) { }
            }
            return string.Join(Environment.NewLine, lines);
        }

        // ---- the program

        public static int Main(string[] args)
        {
            var home = Environment.GetEnvironmentVariable("WK2014_HOME");
            bool temp = string.IsNullOrEmpty(home);
            if (temp)
                home = Path.Combine(Path.GetTempPath(), "wk2014-home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
            // What the app writes to the console goes to the phone's log, not to its screen.
            var phone = new Phone(Console.Out);
            Console.SetOut(TextWriter.Null);
            phone.Start();
            string line;
            while (phone.Running && (line = Console.ReadLine()) != null)
                phone.Run(line);
            phone.Stop();
            if (temp)
                try { Directory.Delete(home, true); } catch (IOException) { }
            Environment.Exit(0);
            return 0;
        }

        /// <summary>Counts the web requests in flight, from the events HttpClient sends to its diagnostic listener.</summary>
        sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            int active;

            public HttpWatch() { DiagnosticListener.AllListeners.Subscribe(this); }

            public int Active { get { return Volatile.Read(ref active); } }

            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                    listener.Subscribe(this, name => name == "System.Net.Http.Request" || name == "System.Net.Http.Response");
            }

            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key == "System.Net.Http.Request")
                    Interlocked.Increment(ref active);
                else if (e.Key == "System.Net.Http.Response")
                    Interlocked.Decrement(ref active);
            }

            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }
    }
}
