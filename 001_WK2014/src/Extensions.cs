/*
 * Small helpers shared across the app: translation lookup, invariant lowercasing, running
 * callbacks with their exceptions routed to a reporter, and turning a typed task into a plain one.
 */
using System;
using System.Linq;
using WK2014.BL;
using WK2014.DAL;
using WK2014.DL;

namespace WK2014
{
    public static class Extensions
    {
        /// <summary>
        /// De tekst uit de Vertaling tabel voor deze code; zonder vertaling de code zelf
        /// </summary>
        public static string Translate(this string code)
        {
            // Runs one database query per call. With no row, or with an empty Tekst, the code
            // itself is returned, so an untranslated "bijnaam" shows as "bijnaam".
            var vertaling = Database.Query<Vertaling>("SELECT * FROM Vertaling WHERE Code = ? LIMIT 1", code).FirstOrDefault();
            return vertaling != null && !String.IsNullOrEmpty(vertaling.Tekst) ? vertaling.Tekst : code;
        }

        public static string ToLowerCase(this string text)
        {
            return text.ToLowerInvariant();
        }

        public static void ExecuteAndReportErrors(this Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
        }

        public static void ExecuteAndReportErrors<T>(this Action<T> action, T value)
        {
            try
            {
                action(value);
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
        }

        /// <summary>
        /// The exception is not rethrown. It goes to AppData.TaskErrorReporter when that is set,
        /// and to the debug log otherwise.
        /// </summary>
        private static void ReportError(Exception ex)
        {
            if (AppData.TaskErrorReporter != null)
                AppData.TaskErrorReporter(ex);
            else
                Debug.Error("Task callback failed", ex);
        }
    }

    public static class TaskEx
    {
        /// <summary>
        /// Een taak die klaar is wanneer de gegeven taak klaar is, zonder diens resultaat
        /// </summary>
        public static System.Threading.Tasks.Task DiscardResult<T>(System.Threading.Tasks.Task<T> task)
        {
            // Task<T> derives from Task, so the same object comes back and completes, faults or
            // cancels exactly as the given task does.
            return task;
        }
    }
}
