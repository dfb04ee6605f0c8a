using System;
using System.Threading.Tasks;
using System.Threading;

namespace WK2014.DAL
{
    /// <summary>
    /// Class om alle Multithreading Tasks uit te voeren in de Core Libaries i.p.v. in de platform specifieke projecten
    /// </summary>
    public static partial class AppData
    {
        public static Action<Exception> TaskErrorReporter = null;

        #region Task Wrappers

        /// <summary>
        /// A wrapper task to allow us to get a callback when a Task finishes
        /// </summary>
        public static AppResult<T> PerformWork<T>(Func<T> action)
        {
            var cts = new CancellationTokenSource();
            var task = Task.Factory.StartNew(action, cts.Token);

            AppResult<T> result = new AppResult<T>(task, cts);
            if (TaskErrorReporter != null)
                result.OnError(TaskErrorReporter);
            return result;
        }

        public static AppResult PerformWork(Action action)
        {
            var cts = new CancellationTokenSource();
            var task = Task.Factory.StartNew(Wrap<object>(action), cts.Token);

            AppResult result = new AppResult(task, cts);
            if (TaskErrorReporter != null)
                result.OnError(TaskErrorReporter);
            return result;
        }

        static Func<T> Wrap<T>(Action action)
        {
            return (() => { action(); return default(T); });
        }
        #endregion
    }
}
