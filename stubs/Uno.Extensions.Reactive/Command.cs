// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the Command factories and default error handler.
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Logging;

namespace Uno.Extensions.Reactive;

/// <summary>Creates async commands.</summary>
public static class Command
{
	/// <summary>Logs the failure of a command (the error handler of the generated commands).</summary>
	public static Action<Exception> DefaultErrorHandler { get; } =
		error => ReactiveLogging.For(typeof(Command)).LogError(error, "A command failed.");

	/// <summary>A command that runs <paramref name="execute"/> (the view's parameter is ignored).</summary>
	public static IAsyncCommand Async(AsyncAction execute)
		=> new AsyncCommand(nameof(Async), new CommandConfig { Execute = (_, ct) => execute(ct) });

	/// <summary>A command that runs <paramref name="execute"/> with the view's parameter, when it is a <typeparamref name="T"/>.</summary>
	public static IAsyncCommand Async<T>(AsyncAction<T> execute)
		=> new AsyncCommand(nameof(Async), new CommandConfig { CanExecute = p => p is T, Execute = (p, ct) => execute((T)p!, ct) });
}
