/*
 * Starts a separate dotnet server process once per test process and sends this process's HTTP
 * traffic to it through a proxy setting. The static constructor runs on the first touch of the
 * class, which the empty Use method exists to trigger. It first sets up the test database folder,
 * then copies the server's data folder to a unique temp folder and sets match 1's date there to
 * today. It then sets the proxy and launches the server. Start and Stop can later take the server
 * down and bring it back on the same port and data folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

namespace WK2014.Tests
{
    /// <summary>
    /// Starts the replacement server (stubs/Server) on a free loopback port with a copy of its data, in which
    /// match 1 is dated today, and points every HttpClient of this process at it as proxy.
    /// </summary>
    public static class ServerFixture
    {
        public static readonly string Root = FindRoot();
        public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "wk2014-data-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Static field initializers run in textual order before the static constructor body, so
        /// Port is fixed once per process and a restart through Start binds the same port the proxy
        /// settings already name.
        /// </summary>
        public static readonly int Port = FreePort();
        private static Process server;

        static ServerFixture()
        {
            // Must run before anything else here, so that HOME points at the temporary folder
            // before any code opens the database.
            TestDatabase.Use();
            CopyFolder(Path.Combine(Root, "stubs", "Server", "data"), DataDir);
            var matches = Path.Combine(DataDir, "dws", "matches.json");
            var json = Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(matches));
            // Writes the date as two-digit day, two-digit month and four-digit year joined by
            // dashes. First throws if the copied data has no match numbered "1".
            json.First(m => (string)m["WedstrijdNummer"] == "1")["WedstrijdDatum"] = DateTime.Today.ToString("dd-MM-yyyy");
            File.WriteAllText(matches, json.ToString());
            // The default proxy covers HttpClient instances that use the default proxy, and the
            // environment variable covers code that reads http_proxy instead.
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + Port);
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
            Start();
        }

        public static void Use()
        {
        }

        public static void Start()
        {
            // Takes the first Server.dll found anywhere under the server's bin folder, whatever
            // build configuration produced it, and throws if none has been built.
            var dll = Directory.GetFiles(Path.Combine(Root, "stubs", "Server", "bin"), "Server.dll", SearchOption.AllDirectories).First();
            server = Process.Start(new ProcessStartInfo("dotnet")
            {
                ArgumentList = { dll, "--urls", "http://127.0.0.1:" + Port, "--data", DataDir },
                RedirectStandardOutput = true,
                UseShellExecute = false
            });
            // Standard output is redirected, so it has to be read continuously, or the child could
            // block once the pipe buffer fills; the empty handler simply discards each line.
            server.OutputDataReceived += delegate { };
            server.BeginOutputReadLine();
            // Polls up to 200 times with a 100 ms pause, about 20 seconds in all. The first
            // accepted TCP connection counts as ready; the client is disposed and the method
            // returns.
            for (int i = 0; i < 200; i++)
            {
                try
                {
                    using (var client = new TcpClient("127.0.0.1", Port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("replacement server did not start");
        }

        public static void Stop()
        {
            // Does nothing if the server was never started or has already exited, so it can be
            // called both by a test and again at collection disposal.
            if (server != null && !server.HasExited)
            {
                server.Kill();
                server.WaitForExit();
            }
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Walks up from the test binaries' folder until it finds the folder that holds the
            // solution file.
            while (!File.Exists(Path.Combine(dir.FullName, "WK2014.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }

        private static int FreePort()
        {
            // Binding port 0 makes the OS pick a free loopback port. The listener is stopped at
            // once so the server process can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void CopyFolder(string from, string to)
        {
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to the source folder. File.Copy does not
                // overwrite, but the target folder is new and named with a fresh Guid.
                var target = Path.Combine(to, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }
    }

    /// <summary>
    /// The tests that use the replacement server share it; it stops when they are done.
    /// </summary>
    [Xunit.CollectionDefinition("server")]
    public class ServerCollection : Xunit.ICollectionFixture<ServerCollection>, IDisposable
    {
        public ServerCollection()
        {
            ServerFixture.Use();
        }

        /// <summary>
        /// xUnit disposes a collection fixture once, after every test in the "server" collection
        /// has finished, so the server process is killed only then.
        /// </summary>
        public void Dispose()
        {
            ServerFixture.Stop();
        }
    }
}
