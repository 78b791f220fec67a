/*
 * Event arguments that double as an IObservable, so a handler can subscribe to follow-up values
 * for the same interaction. Derived classes push values through OnNext and end the stream with
 * OnError or OnCompleted. Either call marks the instance inactive and drops all subscribers, and
 * later subscriptions receive a do-nothing disposable and no values.
 */
namespace Eltador.SceneModel;

public class ObservableEventArgs<T> : EventArgs, IObservable<T>
{
	internal event Action<T>? Next;
	internal event Action<Exception>? Error;
	internal event Action? Completed;
	
	public bool IsActive { get; private set; } = true;

	internal virtual void OnNext(T value)
	{
		Next?.Invoke(value);
	}

	internal virtual void OnError(Exception error)
	{
		// Cleared before handlers run, so an observer that subscribes again from its callback gets
		// the dummy detach instead of joining the ending stream.
		IsActive = false;

		Error?.Invoke(error);
		ClearSubscribers();
	}

	internal virtual void OnCompleted()
	{
		IsActive = false;

		Completed?.Invoke();
		ClearSubscribers();
	}

	private void ClearSubscribers()
	{
		Next = null;
		Error = null;
		Completed = null;
	}

	public IDisposable Subscribe(IObserver<T> observer)
	{
		if (IsActive)
		{
			Next += observer.OnNext;
			Error += observer.OnError;
			Completed += observer.OnCompleted;

			return new ObserverDetach(this, observer);
		}

		return DummyDetach.Instance;
	}

	private class DummyDetach : IDisposable
	{
		public static DummyDetach Instance { get; } = new();

		public void Dispose()
		{
		}
	}

	private class ObserverDetach : IDisposable
	{
		private readonly ObservableEventArgs<T> _owner;
		private readonly IObserver<T> _observer;

		public ObserverDetach(ObservableEventArgs<T> owner, IObserver<T> observer)
		{
			_owner = owner;
			_observer = observer;
		}

		/// <summary>
		/// Removing handlers after ClearSubscribers has emptied the events does nothing, so
		/// disposing after completion is harmless.
		/// </summary>
		public void Dispose()
		{
			_owner.Next -= _observer.OnNext;
			_owner.Error -= _observer.OnError;
			_owner.Completed -= _observer.OnCompleted;
		}
	}
}
