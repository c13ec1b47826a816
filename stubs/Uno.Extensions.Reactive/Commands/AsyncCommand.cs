// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the async command of the generated view models.
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Dispatching;

namespace Uno.Extensions.Reactive.Commands;

/// <summary>
/// Runs the configurations that accept the parameter. Cannot execute while running (CanExecuteChanged is raised
/// when it starts and ends, and when a feed-supplied parameter changes). A failure goes to the error handler.
/// </summary>
public sealed class AsyncCommand : IAsyncCommand, IAsyncDisposable
{
	private readonly SubCommand[] _subCommands;
	private readonly Action<Exception> _errorHandler;
	private readonly UiDispatcher _dispatcher = UiDispatcher.ForCurrentThread();
	private readonly CancellationTokenSource _lifetime = new();
	private int _running;

	public AsyncCommand(string name, CommandConfig config, Action<Exception>? errorHandler = null, SourceContext? sourceContext = null)
		: this(name, new[] { config }, errorHandler, sourceContext)
	{
	}

	public AsyncCommand(string name, CommandConfig[] configs, Action<Exception>? errorHandler = null, SourceContext? sourceContext = null)
	{
		_errorHandler = errorHandler ?? Command.DefaultErrorHandler;
		_subCommands = configs.Select(config => new SubCommand(config)).ToArray();
		foreach (var subCommand in _subCommands)
		{
			if (subCommand.Config.Parameter is { } parameter)
			{
				ListenToParameter(subCommand, parameter(sourceContext ?? SourceContext.GetOrCreate(this)));
			}
		}
	}

	public event EventHandler? CanExecuteChanged;

	public bool CanExecute(object? parameter)
		=> Volatile.Read(ref _running) == 0 && _subCommands.Any(subCommand => subCommand.TryCoerce(parameter, out _));

	public async void Execute(object? parameter)
	{
		var runs = _subCommands
			.Select(subCommand => (subCommand, ok: subCommand.TryCoerce(parameter, out var value), value))
			.Where(run => run.ok)
			.ToArray();
		if (runs.Length == 0 || Interlocked.CompareExchange(ref _running, 1, 0) != 0)
		{
			return;
		}
		RaiseCanExecuteChanged();
		try
		{
			foreach (var (subCommand, _, value) in runs)
			{
				await subCommand.Config.Execute(value, _lifetime.Token);
			}
		}
		catch (OperationCanceledException) when (_lifetime.IsCancellationRequested)
		{
		}
		catch (Exception error)
		{
			_errorHandler(error);
		}
		finally
		{
			Volatile.Write(ref _running, 0);
			RaiseCanExecuteChanged();
		}
	}

	public ValueTask DisposeAsync()
	{
		_lifetime.Cancel();
		return ValueTask.CompletedTask;
	}

	private async void ListenToParameter(SubCommand subCommand, IAsyncEnumerable<IMessage> source)
	{
		try
		{
			await foreach (var message in source.WithCancellation(_lifetime.Token))
			{
				if (!message.IsLoading)
				{
					subCommand.External = (message.HasValue && message.Error is null, message.Value);
					RaiseCanExecuteChanged();
				}
			}
		}
		catch (OperationCanceledException) when (_lifetime.IsCancellationRequested)
		{
		}
		catch (Exception error)
		{
			_errorHandler(error);
		}
	}

	private void RaiseCanExecuteChanged() => _dispatcher.Run(() => CanExecuteChanged?.Invoke(this, EventArgs.Empty));

	private sealed class SubCommand(CommandConfig config)
	{
		public CommandConfig Config { get; } = config;

		public (bool IsSet, object? Value) External { get; set; }

		public bool TryCoerce(object? viewParameter, out object? parameter)
		{
			bool valid;
			if (Config.Parameter is null)
			{
				(valid, parameter) = (true, viewParameter);
			}
			else if (Config.ParametersCoercing is { } coercing)
			{
				(valid, parameter) = coercing.Coerce((viewParameter is not null, viewParameter), External);
			}
			else
			{
				(valid, parameter) = External;
			}
			return valid && (Config.CanExecute?.Invoke(parameter) ?? true);
		}
	}
}
