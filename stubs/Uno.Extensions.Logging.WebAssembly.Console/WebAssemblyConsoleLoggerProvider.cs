// Stands in for the unserved Uno.Extensions.Logging.WebAssembly.Console package: the logger provider that the
// served Uno.Extensions.Logging.WinUI creates. The real one writes to the browser console; this one writes each
// entry as a line to the process console.
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace Uno.Extensions.Logging.WebAssembly;

public sealed class WebAssemblyConsoleLoggerProvider : ILoggerProvider
{
    private readonly ConcurrentDictionary<string, ConsoleLogger> _loggers = new();

    public ILogger CreateLogger(string categoryName) => _loggers.GetOrAdd(categoryName, name => new ConsoleLogger(name));

    public void Dispose() => _loggers.Clear();

    private sealed class ConsoleLogger(string category) : ILogger
    {
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

        public bool IsEnabled(LogLevel logLevel) => logLevel != LogLevel.None;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            if (!IsEnabled(logLevel)) return;
            var line = $"{logLevel}: {category}[{eventId.Id}] {formatter(state, exception)}";
            if (exception is not null) line += Environment.NewLine + exception;
            if (logLevel >= LogLevel.Error) Console.Error.WriteLine(line);
            else Console.WriteLine(line);
        }
    }
}
