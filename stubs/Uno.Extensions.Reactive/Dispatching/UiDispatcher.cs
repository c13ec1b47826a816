// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: runs notifications on the UI thread.
using Microsoft.UI.Dispatching;

namespace Uno.Extensions.Reactive.Dispatching;

/// <summary>
/// The dispatcher of the thread that created a bindable object (none off the UI thread, e.g. in unit tests):
/// notifications go through it, or run inline when there is none or when already on its thread.
/// </summary>
internal sealed class UiDispatcher
{
	private readonly DispatcherQueue? _queue;

	private UiDispatcher(DispatcherQueue? queue) => _queue = queue;

	public static UiDispatcher ForCurrentThread()
	{
		DispatcherQueue? queue;
		try
		{
			queue = DispatcherQueue.GetForCurrentThread();
		}
		catch (Exception)
		{
			queue = null;
		}
		return new UiDispatcher(queue);
	}

	public void Run(Action action)
	{
		if (_queue is null || _queue.HasThreadAccess || !_queue.TryEnqueue(() => action()))
		{
			action();
		}
	}
}
