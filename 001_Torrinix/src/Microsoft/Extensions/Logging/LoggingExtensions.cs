using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Logging;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;


namespace Microsoft.Extensions.Logging;

/// <summary>
/// All operation helpers log with event id 1 and prefix the message with the calling member's name,
/// which the compiler supplies through CallerMemberName unless a caller passes one explicitly.
/// </summary>
public static class LoggingExtensions
{
    /// <summary>
    /// The same key is read from configuration first and from the environment second, so a
    /// configured value takes precedence over the environment variable.
    /// </summary>
    private const string OutputDirectoryKey = "LOG_OUTPUT_DIR";

    /// <summary>
    /// Adds a rolling log files for the application
    /// </summary>
    /// <typeparam name="T">Type of service to generate a log file for</typeparam>
    /// <param name="hostBuilder">Host builder</param>
    /// <param name="outputDirectory">Output directory for log</param>
    /// <returns>Returns host builder</returns>
    public static IHostBuilder AddApplicationLog<T>(this IHostBuilder hostBuilder, string outputDirectory = default(string))
        => hostBuilder.ConfigureLogging((cxt, l) => l.AddFile<T>(outputDirectory));

    /// <summary>
    /// Gets log directory
    /// </summary>
    /// <param name="configuation">Configuration to take preset value from.</param>
    /// <returns>Returns log directory</returns>
    public static string GetLogDirectory(this IConfiguration configuation)
    {
        // A configured value is used exactly as given, with no "logs" subfolder appended.
        var outputDirectory = configuation.GetValue<string>(OutputDirectoryKey);

        // Only a missing key falls through here; an empty configured string is kept and passed on
        // to CreateDirectory.
        if (outputDirectory is null)
        {
            // The fallback is the environment variable, then the folder of this assembly, and
            // "logs" is appended in both cases. For example, a variable of /var/app gives
            // /var/app/logs.
            outputDirectory = Path.Combine(Environment.GetEnvironmentVariable(OutputDirectoryKey) ?? new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).DirectoryName ?? string.Empty, "logs");
        }

        // CreateDirectory does nothing if the folder already exists, so this method can be called
        // repeatedly. It throws if the path is invalid or cannot be created.
        Directory.CreateDirectory(outputDirectory);
        // The returned folder always exists at this point, so callers can write into it directly.
        return outputDirectory;
    }

    /// <summary>
    /// Logs execution of a method
    /// </summary>
    /// <param name="logger">Logger to log to</param>
    /// <param name="logLevel">Log level to use when logging</param>
    /// <param name="formatter">Function to format suffix</param>
    /// <param name="operation">Name of the operation</param>
    public static void LogOperation(this ILogger logger, LogLevel logLevel, Func<string> formatter, [System.Runtime.CompilerServices.CallerMemberName] string operation = "")
       => logger.Log(logLevel, 1, (operation, formatter), default(Exception), (s, e) => $"{s.operation}. {s.formatter()}");

    /// <summary>
    /// Logs execution of a method
    /// </summary>
    /// <typeparam name="TState">Type state</typeparam>
    /// <param name="logger">Logger to log to</param>
    /// <param name="logLevel">Log level to use when logging</param>
    /// <param name="state">State to pass to formatter</param>
    /// <param name="formatter">Function to format suffix</param>
    /// <param name="operation">Name of the operation</param>
    public static void LogOperation<TState>(this ILogger logger, LogLevel logLevel, TState state, Func<TState, string> formatter, [System.Runtime.CompilerServices.CallerMemberName] string operation = "")
        => logger.Log(logLevel, 1, (operation, state, formatter), default(Exception), (s, e) => $"{s.operation}. {s.formatter(s.state)}");

    /// <summary>
    /// Logs execution of a method
    /// </summary>
    /// <typeparam name="TState">Type state</typeparam>
    /// <typeparam name="TException">Type of exception</typeparam>
    /// <param name="logger">Logger to log to</param>
    /// <param name="logLevel">Log level to use when logging</param>
    /// <param name="state">State to pass to formatter</param>
    /// <param name="exception">Exception to log</param>
    /// <param name="formatter">Function to format suffix</param>
    /// <param name="operation">Name of the operation</param>
    public static void LogOperation<TState, TException>(this ILogger logger, LogLevel logLevel, TState state, TException exception, Func<TState, TException, string> formatter, [System.Runtime.CompilerServices.CallerMemberName] string operation = "") where TException : Exception
        => logger.Log(logLevel, 1, (operation, state, formatter), exception, (s, e) => $"{s.operation}. {s.formatter(s.state, e as TException)}");

    /// <summary>
    /// Log to debug
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="message"></param>
    /// <param name="operation"></param>
    public static void LogOperationDebug(this ILogger logger, string message = default(string), [System.Runtime.CompilerServices.CallerMemberName] string operation = "")
        => logger.Log(LogLevel.Debug, 1, (operation, message), default(Exception), (s, e) => s.operation + ". " + (s.message ?? string.Empty));

    /// <summary>
    /// Logs exception
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="exception"></param>
    /// <param name="suffix"></param>
    /// <param name="operation"></param>
    public static void LogOperationError(this ILogger logger, Exception exception, string suffix = default(string), [System.Runtime.CompilerServices.CallerMemberName] string operation = "")
        => logger.Log(LogLevel.Error, 1, (operation, suffix), exception, (s, e) => $"{s.operation} has faulted with error: {e?.Message} {s.suffix ?? string.Empty}");

    /// <summary>
    /// Logs an error operation
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="message"></param>
    /// <param name="operation"></param>
    /// <param name="sourceFilePath"></param>
    /// <param name="lineNumber"></param>
    public static void LogOperationError(this ILogger logger, string message = default(string), [System.Runtime.CompilerServices.CallerMemberName] string operation = "", [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int lineNumber = 0)
        => logger.Log(LogLevel.Error, 1, (operation, message,sourceFilePath, lineNumber), default(Exception), (s, e) => $"{s.operation}. {s.message}{Environment.NewLine}FilePath: {s.sourceFilePath}{Environment.NewLine}Line: {s.lineNumber}");

    /// <summary>
    /// Log information
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="message"></param>
    /// <param name="operation"></param>
    public static void LogOperationInformation(this ILogger logger, string message = default(string), [System.Runtime.CompilerServices.CallerMemberName] string operation = "")
        => logger.Log(LogLevel.Information, 1, (operation, message), default(Exception), (s, e) => s.operation + ". " + (s.message ?? string.Empty));

    /// <summary>
    /// Log traces
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="message"></param>
    /// <param name="operation"></param>
    public static void LogOperationTrace(this ILogger logger, string message = default(string), [System.Runtime.CompilerServices.CallerMemberName] string operation = "")
        => logger.Log(LogLevel.Trace, 1, (operation, message), default(Exception), (s, e) => s.operation + ". " + (s.message ?? string.Empty));

    /// <summary>
    /// Log warning
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="message"></param>
    /// <param name="operation"></param>
    public static void LogOperationWarning(this ILogger logger, string message = default(string), [System.Runtime.CompilerServices.CallerMemberName] string operation = "")
        => logger.Log(LogLevel.Warning, 1, (operation, message), default(Exception), (s, e) => s.operation + ". " + (s.message ?? string.Empty));

    /// <summary>
    /// Log warning
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="exception"></param>
    /// <param name="suffix"></param>
    /// <param name="operation"></param>
    public static void LogOperationWarning(this ILogger logger, Exception exception, string suffix = default(string), [System.Runtime.CompilerServices.CallerMemberName] string operation = "")
        => logger.Log(LogLevel.Warning, 1, (operation, suffix), exception, (s, e) => $"{s.operation} has faulted with error: {exception.Message} {s.suffix ?? string.Empty}");

    /// <summary>
    /// Register development log
    /// </summary>
    /// <typeparam name="T">Type of service producing the log</typeparam>
    /// <param name="hostBuilder">Host builder</param>
    /// <param name="outputDirectory">Output directory</param>
    /// <returns>Returns host builder</returns>
    public static IHostBuilder UseDevelopmentLog<T>(this IHostBuilder hostBuilder, string outputDirectory = default(string))
        => hostBuilder.ConfigureLogging((cxt, l) => l.AddDevelopmentLog<T>(outputDirectory));

    /// <summary>
    /// Logs to the file "&lt;type name&gt;.log" in the output directory, or else in <see cref="GetLogDirectory"/>,
    /// at the levels that the configuration sets.
    /// </summary>
    public static ILoggingBuilder AddFile<T>(this ILoggingBuilder builder, string? outputDirectory)
    {
        builder.Services.AddSingleton<ILoggerProvider>(sp =>
        {
            var configuration = sp.GetRequiredService<IConfiguration>();
            return new FileLogSinkProvider(configuration, Path.Combine(outputDirectory ?? configuration.GetLogDirectory(), $"{typeof(T).Name}.log"));
        });
        return builder;
    }

    /// <summary>
    /// Logs every level to the file "&lt;type name&gt;.development.log" in the output directory, or else in
    /// <see cref="GetLogDirectory"/>.
    /// </summary>
    public static ILoggingBuilder AddDevelopmentLog<T>(this ILoggingBuilder builder, string? outputDirectory)
    {
        builder.Services.AddSingleton<ILoggerProvider>(sp =>
        {
            var directory = outputDirectory ?? sp.GetRequiredService<IConfiguration>().GetLogDirectory();
            Directory.CreateDirectory(directory);
            return new FileLogSinkProvider(LogLevel.Trace, Path.Combine(directory, $"{typeof(T).Name}.development.log"));
        });
        return builder;
    }
}
