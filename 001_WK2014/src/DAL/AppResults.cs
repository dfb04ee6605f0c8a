using System;
using System.Threading.Tasks;
using System.Threading;

namespace WK2014.DAL
{
    /// <summary>
    /// App Result; wrapper voor de AppResult
    /// </summary>
    /// <typeparam name="T">Onbekend</typeparam>
    public class AppResult<T> : IAppResult<T>
    {
        /// <summary>
        /// Wachtend op taak aan te passen
        /// </summary>
        private CancellationTokenSource CancellationTokenSource { get; set; }

        /// <summary>
        /// Achtergrondtaak volmaken met resultaat
        /// </summary>
        protected Task<T> BackgroundTask { get; private set; }

        /// <summary>
        /// Aangeven of de Achtergrondtaak klaar is
        /// </summary>
        public bool IsCompleted
        {
            get
            {
                // True for every final state: ran to completion, canceled or faulted.
                return BackgroundTask.IsCompleted;
            }
        }

        /// <summary>
        /// Geef aan of de achtergrondtaak geannuleerd is (of niet)
        /// </summary>
        public bool IsCanceled
        {
            get
            {
                return BackgroundTask.IsCanceled;
            }
        }

        /// <summary>
        /// Geef aan of de Achtergrondtaak uitgevoerd is met een afwijkend resultaat
        /// </summary>
        public bool IsFaulted
        {
            get
            {
                return BackgroundTask.IsFaulted;
            }
        }

        /// <summary>
        /// Geef aan of de achtergrondtaak afgerond is en het verwachte resultaat heeft gegeven
        /// </summary>
        public bool IsRanToCompletion
        {
            get
            {
                return BackgroundTask.Status == TaskStatus.RanToCompletion;
            }
        }

        /// <summary>
        /// Geeft het resutlaat van de achtergrondtaak terug
        /// </summary>
        public virtual T Result
        {
            get
            {
                // Throws instead of blocking while the task runs. Once it is done, a faulted or
                // canceled task rethrows here as AggregateException.
                if (!IsCompleted)
                    throw new InvalidOperationException("The task is not yet finished.");
                return BackgroundTask.Result;
            }
        }

        /// <summary> 
        /// Creates a new result wrapper around the given task.
        /// </summary>
        public AppResult(Task<T> task) : this(task, new CancellationTokenSource()) { }

        /// <summary>
        /// Cancel only has an effect when cts is the source whose token was given to the task, as
        /// PerformWork does.
        /// </summary>
        public AppResult(Task<T> task, CancellationTokenSource cts)
        {
            BackgroundTask = task;
            CancellationTokenSource = cts;
        }

        /// <summary>
        /// Geef aan welke methode uitgevoerd wordt indien de taak afgerond is (onClose)
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>Achtergrondtaak</returns>
        public IAppResult<T> OnSuccess(Action<T> action)
        {
            // Each call adds another continuation, including after the task has finished. Unlike
            // the other callbacks, this one is not run synchronously.
            BackgroundTask.ContinueWith(t =>
            {
                action.ExecuteAndReportErrors(t.Result);
                return t.Result;

            }, TaskContinuationOptions.OnlyOnRanToCompletion);
            return this;
        }

        /// <summary>
        /// Geef aan welke methode uitgevoerd wordt indien de taak geannuleerd is
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>Achtergrondtaak</returns>
        public IAppResult<T> OnCancelled(Action<T> action)
        {
            // A canceled task has no result to read, so the callback gets default(T).
            BackgroundTask.ContinueWith(t =>
            {
                action.ExecuteAndReportErrors(default(T));
                return default(T);

            }, TaskContinuationOptions.OnlyOnCanceled | TaskContinuationOptions.ExecuteSynchronously);
            return this;
        }

        /// <summary>
        /// Geef aan welke methode uitgevoerd wordt indien de taak niet afgerond is met een resultaat
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>Achtergrondtaak</returns>
        public IAppResult<T> OnError(Action<AggregateException> action)
        {
            // The callback receives the task's AggregateException; returning default(T) lets the
            // continuation itself complete.
            BackgroundTask.ContinueWith(t =>
            {
                action.ExecuteAndReportErrors(t.Exception);
                return default(T);
            }, TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
            return this;
        }

        /// <summary>
        /// Geef de actie die uitgevoerd wordt als de taak is afgerond
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>Achtergrondtaak</returns>
        public IAppResult<T> OnAlways(Action action)
        {
            // Runs after every outcome: completed, canceled or faulted; only a completed task has a
            // result to read.
            BackgroundTask.ContinueWith(t =>
            {
                action.ExecuteAndReportErrors();
                return t.Status == TaskStatus.RanToCompletion ? t.Result : default(T);

            },
                TaskContinuationOptions.ExecuteSynchronously);
            return this;
        }

        /// <summary>
        /// Geef aan dat de Taak no cancelled moet worden
        /// </summary>
        public void Cancel()
        {
            // Calling twice is harmless. The token only reaches Task.Factory.StartNew, so
            // cancelling after the work has started does not stop it.
            if (!CancellationTokenSource.IsCancellationRequested)
                CancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Wacht tot de achtergrondtaak klaar is
        /// </summary>
        /// <returns>achtergrondtaak</returns>
        public IAppResult<T> Wait()
        {
            // A faulted or canceled task makes this throw AggregateException.
            BackgroundTask.Wait();
            return this;
        }

        /// <summary>
        /// Wacht maximaal de opgegeven tijd tot de achtergrondtaak klaar is
        /// </summary> 
        public void Wait(TimeSpan timeout)
        {
            // Gives no sign of a timeout; check IsCompleted afterwards.
            BackgroundTask.Wait(timeout);
        }
    }

    /// <summary>
    /// AppResult zonder resultaatwaarde
    /// </summary>
    public class AppResult : AppResult<object>
    {
        /// <summary>
        /// Er is geen resultaat; altijd null
        /// </summary>
        public override object Result
        {
            get { return null; }
        }

        /// <summary>
        /// Achtergrondtaak zonder resultaat
        /// </summary>
        protected Task UnwrappedBackgroundTask
        {
            get
            {
                // Created on first use and reused, so all callbacks below hang off the same task.
                if (_unwrappedBackgroundTask == null)
                    _unwrappedBackgroundTask = TaskEx.DiscardResult<object>(BackgroundTask);
                return _unwrappedBackgroundTask;
            }
        }
        private Task _unwrappedBackgroundTask = null;

        public AppResult(Task<object> task) : base(task, new CancellationTokenSource()) { }

        public AppResult(Task<object> task, CancellationTokenSource token) : base(task, token) { }

        /// <summary>
        /// Geef aan welke methode uitgevoerd wordt indien de taak afgerond is
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>Achtergrondtaak</returns>
        public AppResult OnSuccess(Action action)
        {
            // Overloads the base OnSuccess(Action<T>) and returns AppResult, so chained calls keep
            // the parameterless overloads.
            UnwrappedBackgroundTask.ContinueWith(t =>
            {
                action.ExecuteAndReportErrors();
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
            return this;
        }

        /// <summary>
        /// Geef aan welke methode uitgevoerd wordt indien de taak geannuleerd is
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>Achtergrondtaak</returns>
        public AppResult OnCancelled(Action action)
        {
            UnwrappedBackgroundTask.ContinueWith(t =>
            {
                action.ExecuteAndReportErrors();
            }, TaskContinuationOptions.OnlyOnCanceled | TaskContinuationOptions.ExecuteSynchronously);
            return this;
        }

        /// <summary>
        /// Geef aan welke methode uitgevoerd wordt indien de taak niet afgerond is met een resultaat
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>Achtergrondtaak</returns>
        public new AppResult OnError(Action<AggregateException> action)
        {
            // Hides the base OnError; PerformWork's call on an AppResult binds here.
            UnwrappedBackgroundTask.ContinueWith(t =>
            {
                action.ExecuteAndReportErrors(t.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
            return this;
        }

        /// <summary>
        /// Geef de actie die uitgevoerd wordt als de taak is afgerond
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>Achtergrondtaak</returns>
        public new AppResult OnAlways(Action action)
        {
            // Uses BackgroundTask directly and runs for every outcome.
            BackgroundTask.ContinueWith(t =>
            {
                action.ExecuteAndReportErrors();
            }, TaskContinuationOptions.ExecuteSynchronously);
            return this;
        }
    }

    /// <summary>
    /// Resultaat dat al bekend is; de interne taak geldt direct als afgerond.
    /// </summary>
    internal sealed class AlreadyCompletedAppResult<T> : IAppResult<T>
    {
        /// <summary>
        /// Always reports a completed, uncanceled task whose result is the constructor value.
        /// </summary>
        public bool IsCompleted { get { return true; } }
        public bool IsCanceled { get { return false; } }
        public bool IsRanToCompletion { get { return true; } }
        public T Result { get; private set; }

        public AlreadyCompletedAppResult(T result)
        {
            this.Result = result;
        }

        /// <summary>
        /// Geef aan dat onSuccess op het resultaat kan worden uitgevoerd
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>achtergrondtaak</returns>
        public IAppResult<T> OnSuccess(Action<T> action)
        {
            // OnSuccess and OnAlways run their callback at once on the calling thread, before
            // returning; OnCancelled and OnError never call theirs.
            action.Invoke(Result);
            return this;
        }

        /// <summary>
        /// Geef aan dat onCancelled op het resultaat kan worden uitgevoerd (as it will invoke actually nothing :-)
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>achtergrondtaak</returns>
        public IAppResult<T> OnCancelled(Action<T> action)
        {
            return this;
        }

        /// <summary>
        /// Geef aan dat onAlways op het resultaat kan worden uitgevoerd
        /// </summary>
        /// <param name="action">actie</param>
        /// <returns>achtergrondtaak</returns>
        public IAppResult<T> OnAlways(Action action)
        {
            action.Invoke();
            return this;
        }

        /// <summary>
        /// Geef aan dat onError op het resultaat kan worden uitgevoerd
        /// </summary>
        /// <param name="action">onError</param>
        /// <returns>achtergrondtaak</returns>
        public IAppResult<T> OnError(Action<AggregateException> action)
        {
            return this;
        }

        /// <summary>
        /// Niet beschikbaar; resultaat is al bekend
        /// </summary>
        public void Cancel() { }

        /// <summary>
        /// Geef aan dat de achtergrondtaak doorgang kan vinden
        /// </summary>
        /// <returns>achtergrondtaak</returns>
        public IAppResult<T> Wait()
        {
            // Returns at once; there is nothing to wait for.
            return this;
        }

    }
}
