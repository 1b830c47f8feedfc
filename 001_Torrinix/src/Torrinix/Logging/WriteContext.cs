/*
 * Immutable record of one log call. Create runs the formatter exactly once, so only the message
 * text is kept and the state object is not. The private constructor means instances can only be
 * made through Create.
 */
using Microsoft.Extensions.Logging;

namespace Torrinix.Logging;

public sealed class WriteContext
{
    private WriteContext(string loggerName, LogLevel logLevel, EventId eventId, string message, Exception? exception)
    {
        this.LoggerName = loggerName;
        this.LogLevel = logLevel;
        this.EventId = eventId;
        this.Exception = exception;
        this.Message = message;
    }

    public EventId EventId { get; }
    
    public Exception? Exception { get; }

    public string LoggerName { get; }

    public LogLevel LogLevel { get; }

    public string Message { get; }

    public object? Scope { get; }

    public static WriteContext Create<T>(
      string loggerName, LogLevel logLevel,
      EventId eventId, T state, Exception? exception,
      Func<T, Exception?, string> formatter) =>
        new(loggerName, logLevel, eventId, formatter(state, exception), exception);
}
