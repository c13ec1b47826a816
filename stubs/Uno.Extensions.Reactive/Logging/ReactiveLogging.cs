// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: where the stand-in logs.
using Microsoft.Extensions.Logging;

namespace Uno.Extensions.Reactive.Logging;

/// <summary>
/// The logger factory of the stand-in. Set it to the application's factory at start-up
/// (<c>ReactiveLogging.LoggerFactory = host.Services.GetRequiredService&lt;ILoggerFactory&gt;();</c>);
/// until then warnings and errors go to the standard error output.
/// </summary>
public static class ReactiveLogging
{
	public static ILoggerFactory? LoggerFactory { get; set; }

	internal static ILogger For(Type type) => LoggerFactory?.CreateLogger(type) ?? new StandardErrorLogger(type.FullName ?? type.Name);

	private sealed class StandardErrorLogger(string category) : ILogger
	{
		public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

		public bool IsEnabled(LogLevel logLevel) => logLevel >= LogLevel.Warning && logLevel != LogLevel.None;

		public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
		{
			if (IsEnabled(logLevel))
			{
				Console.Error.WriteLine($"{logLevel}: {category}: {formatter(state, exception)}{(exception is null ? "" : Environment.NewLine + exception)}");
			}
		}
	}
}
