// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: runs the async loaders of feeds and states.
namespace Uno.Extensions.Reactive.Utils;

/// <summary>One running load at a time: a new run cancels the previous one, whose result is then dropped.</summary>
internal sealed class AsyncLoad<T>(AsyncFunc<T> loader)
{
	private CancellationTokenSource? _current;

	public void Cancel() => Interlocked.Exchange(ref _current, null)?.Cancel();

	public async void Run(Action onLoading, Action<T> onLoaded, Action<Exception> onFailed)
	{
		var cts = new CancellationTokenSource();
		Interlocked.Exchange(ref _current, cts)?.Cancel();
		onLoading();
		try
		{
			var value = await loader(cts.Token);
			if (!cts.IsCancellationRequested)
			{
				onLoaded(value);
			}
		}
		catch (OperationCanceledException) when (cts.IsCancellationRequested)
		{
		}
		catch (Exception error)
		{
			if (!cts.IsCancellationRequested)
			{
				onFailed(error);
			}
		}
		finally
		{
			Interlocked.CompareExchange(ref _current, null, cts);
		}
	}
}
