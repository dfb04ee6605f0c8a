/*
 * Formats debug messages, but Write and Error do nothing, so all output is dropped. Formatting
 * still runs: a null object passed to WriteLine throws.
 */
using System;
using System.Diagnostics;

namespace WK2014
{
    public static class Debug
    {
        public static void WriteFormat(string s, params object[] args)
        {
            Write(String.Format(s, args));
        }

        public static void WriteLine(object s)
        {
            Write(s.ToString());
        }

        public static void WriteLine(object s, params object[] args)
        {
            Write(String.Format(s.ToString(), args));
        }

        public static void Write(string s, String tag = null)
        {
        }

        public static void Error(String s)
        {
        }

        public static void Error(String s, Exception ex)
        {
        }
    }
}
