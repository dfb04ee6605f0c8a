using System;
using System.IO;

namespace WK2014.Tests
{
    /// <summary>
    /// Points the app's personal folder (HOME) at a fresh temporary folder before the database is first opened.
    /// </summary>
    public static class TestDatabase
    {
        static TestDatabase()
        {
            var home = Path.Combine(Path.GetTempPath(), "wk2014-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
        }

        public static void Use()
        {
        }
    }
}
