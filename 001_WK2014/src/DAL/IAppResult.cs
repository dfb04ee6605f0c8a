/*
 * An asynchronous result of type T with status flags, cancel, a blocking wait, and chainable
 * callbacks for success, cancellation, completion and errors.
 */
using System;

namespace WK2014.DAL
{
	public interface IAppResult<T>
	{
		bool IsCompleted { get; }
		bool IsCanceled { get; }
		bool IsRanToCompletion { get; }
		T Result { get; }

		IAppResult<T> OnSuccess (Action<T> action);
		IAppResult<T> OnCancelled (Action<T> action);
		IAppResult<T> OnAlways (Action action);
		IAppResult<T> OnError (Action<AggregateException> action);

		void Cancel ();

		IAppResult<T> Wait ();
	}
}
