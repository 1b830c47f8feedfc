/*
 * Collects log entries in memory so they can be read back through GetLogs. Each category name gets
 * one cached logger, and its filter is fixed at creation from per-category minimum levels. Those
 * levels come either from one default level or from the Logging:LogLevel configuration section.
 * Enabled calls go back to the provider's Log, which formats the message at once and queues it in
 * a concurrent queue that every logger of this provider shares.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace Torrinix.Logging;

public class LogSinkProvider : ILoggerProvider
{
    private readonly IConfiguration? configuration;

    private readonly ConcurrentDictionary<string, LogSinkLogger> loggers = new();
    /// <summary>
    /// Maps category prefixes to minimum levels; after either constructor it always holds a
    /// "Default" entry.
    /// </summary>
    private readonly Dictionary<string, LogLevel> switches;
    private bool disposed;

    public LogSinkProvider(LogLevel defaultLogLevel) {
        this.switches = new() { { "Default", defaultLogLevel } };
    }
    
    /// <summary>
    /// Parse dereferences configuration, so passing null makes the dictionary build throw
    /// NullReferenceException.
    /// </summary>
    public LogSinkProvider(IConfiguration? configuration, LogLevel defaultLogLevel = LogLevel.None) {
        this.configuration = configuration;
        this.switches = Parse(configuration).ToDictionary(n => n.Key, n => n.Value);
        // A configured Default entry takes precedence over defaultLogLevel; with the None default,
        // categories that reach Default pass only LogLevel.None.
        if (!this.switches.ContainsKey("Default"))
            this.switches.Add("Default", defaultLogLevel);
    }

    protected ConcurrentQueue<LogRecord> Logs { get; } = new();
    
    public ILogger CreateLogger(string name) =>
        this.loggers.GetOrAdd(name, this.CreateLoggerImplementation);

    /// <summary>
    /// Only sets the flag; logging and GetLogs still work after disposal.
    /// </summary>
    public virtual void Dispose()
    {
        if (this.disposed)
            return;
        
        this.disposed = true;
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Returns a copy, so later entries do not appear in the returned list.
    /// </summary>
    public IList<LogRecord> GetLogs()
    {
        return this.Logs.ToList();
    }

    public virtual void Log<TState>(string categoryName, LogLevel logLevel, EventId eventId, TState state,
      Exception? exception, Func<TState, Exception?, string> formatter)
    {
        var context = WriteContext.Create(categoryName, logLevel, eventId, state, exception, (o, e) => formatter(o, e!));
        this.Logs.Enqueue(new(DateTime.Now, context));
    }

    /// <summary>
    /// Yields the most specific prefix first: "A.B.C" gives "A.B.C", "A.B", "A", then "Default". An
    /// empty name gives nothing, so that category gets FalseFilter.
    /// </summary>
    private static IEnumerable<string> GetKeyPrefixes(string name)
    {
        while (!string.IsNullOrEmpty(name))
        {
            yield return name;
            var lastIndexOf = name.LastIndexOf('.');

            if (lastIndexOf == -1) {
                yield return "Default";
                break;
            }

            name = name[..lastIndexOf];
        }
    }

    private static IEnumerable<KeyValuePair<string, LogLevel>> Parse(IConfiguration? c)
    {
        // Entries whose values do not parse as LogLevel are skipped; names are matched
        // case-sensitively.
        foreach (var section in c!.GetSection("Logging:LogLevel").GetChildren())
            if (Enum.TryParse(section.Value, out LogLevel level))
                yield return new KeyValuePair<string, LogLevel>(section.Key, level);
    }
    
    private LogSinkLogger CreateLoggerImplementation(string name) =>
        new(name, this, this.GetFilter(name));

    #region Filters

    private static readonly Func<string, LogLevel, bool> FalseFilter = (_, _) => false;

    private Func<string, LogLevel, bool> GetFilter(
      string name)
    {
        // The first match wins. With Default=Warning and App.Data=Debug, category "App.Data.Repo"
        // matches "App.Data", so it allows Debug and above.
        foreach (var prefix in GetKeyPrefixes(name))
            if (this.switches.TryGetValue(prefix, out var level))
                return (_, l) => l >= level;
        
        return FalseFilter;
    }

    #endregion

    #region Types

    /// <summary>
    /// Per-async-flow stack of scopes, held in an AsyncLocal and linked through Parent. When
    /// nothing is set, Current returns a new root whose Parent is itself, so popping at the root
    /// stays at a root. Disposal pops whatever scope is current, so scopes must be disposed in
    /// reverse order of creation.
    /// </summary>
    private sealed class LogScope
    {
        private static readonly AsyncLocal<LogScope?> Value = new();
        private readonly object? state;
        
        internal LogScope(object? state, LogScope parent) 
        {
            this.state = state;
            this.Parent = parent;
        }

        private LogScope()
        {
            this.state = new();
            this.Parent = this;
        }

        internal static LogScope Current
        {
            get => Value.Value ?? new();
            set => Value.Value = value;
        }

        internal LogScope Parent { get; private set; }

        public override string ToString()
        {
            return this.state?.ToString() ?? base.ToString();
        }

        internal static IDisposable Push(object? state)
        {
            var current = Current;
            Current = new(state, current);
            return new DisposableScope();
        }
        
        private sealed class DisposableScope : IDisposable
        {
            public void Dispose()
            {
                Current = Current.Parent;
            }
        }
    }

    /// <summary>
    /// Generated filters ignore the category argument; Log checks the filter again before
    /// forwarding to the provider.
    /// </summary>
    private class LogSinkLogger(string categoryName, LogSinkProvider logSinkProvider, Func<string, LogLevel, bool> filter)
        : ILogger
    {
        public IDisposable BeginScope<TState>(TState state) where TState : notnull
        {
            return LogScope.Push(state);
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return filter(categoryName, logLevel);
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state,
          Exception? exception, Func<TState, Exception?, string> formatter)
        {
            if (filter(categoryName, logLevel))
                logSinkProvider.Log<TState>(categoryName, logLevel, eventId, state, exception, formatter);
        }
    }
    #endregion
}
