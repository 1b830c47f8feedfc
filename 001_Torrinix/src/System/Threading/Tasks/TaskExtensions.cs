using Microsoft.Extensions.Logging;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace System.Threading.Tasks;

/// <summary>
/// Task Extensions.
/// </summary>
public static class TaskExtensions
{
    private static readonly EventId EventId = new(1);

    /// <summary>
    /// Adds a timeout for a task.
    /// </summary>
    /// <param name="taskToComplete">The task to complete.</param>
    /// <param name="timeout">The timeout period.</param>
    /// <param name="exceptionMessage">The exception message to throw if the timeout expires.</param>
    /// <exception cref="TimeoutException">The exception to throw when the timeout expires.</exception>
    [DebuggerStepThrough]
    public static async Task WithTimeoutAsync(this Task taskToComplete, TimeSpan timeout, string? exceptionMessage = null)
    {
        // This task's cancellation token will be cancelled if taskToComplete completes succesfully, so that the pending delay is released.
        using CancellationTokenSource timeoutCancellationTokenSource = new();
        // WhenAny never throws for a faulted task, so taskToComplete is awaited below when it wins
        // to rethrow its failure.
        Task completedTask = await Task.WhenAny(taskToComplete, Task.Delay(timeout, timeoutCancellationTokenSource.Token));
        if (taskToComplete == completedTask)
        {
            // Cancelling releases the pending delay timer once the task has won.
            await timeoutCancellationTokenSource.CancelAsync();
            await taskToComplete;
        }
        else
        {
            // We don't observe the result of the first task in this case because we just throw an exception, so the following call observes the exception if the task faults.
            taskToComplete.Ignore();
            // Any later fault of the abandoned task is observed by Ignore, so it does not surface
            // as an unobserved exception.
            throw new TimeoutException(exceptionMessage ?? $"WithTimeout has timed out after {timeout}");
        }
    }

    /// <summary>
    /// Silences exceptions on background tasks.
    /// </summary>
    /// <param name="task">The <see cref="Task"/> value.</param>
    [DebuggerStepThrough]
    public static void Ignore(this Task task)
    {
        if (task.IsCompleted)
        {
            // Reading Exception marks a fault as observed; it is null for a successful or
            // cancelled task.
            _ = task.Exception;
        }
        else
        {
            _ = task.ContinueWith(
                IgnoreTaskContinuation,
                CancellationToken.None,
                TaskContinuationOptions.NotOnRanToCompletion | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }
    }

    /// <summary>
    /// Logs a task exception.
    /// </summary>
    /// <param name="task">The <see cref="Task"/> value.</param>
    /// <param name="logger">The <see cref="ILogger"/> value.</param>
    /// <param name="logLevel">The <see cref="LogLevel"/> value.</param>
    /// <param name="formatter">The exception formatter.</param>
    [DebuggerStepThrough]
    public static void LogOnFailure(this Task task, ILogger logger, LogLevel logLevel = LogLevel.Warning, Func<Task, Exception?, string>? formatter = null)
    {
        formatter ??= DefaultFormatter;
        if (task.IsCompleted)
        {
            // A completed task is logged at once; LogTaskContinuation writes nothing when it did
            // not fault.
            LogTaskContinuation(task, logger, logLevel, task, formatter);
        }
        else
        {
            _ = task.ContinueWith(
                t => LogTaskContinuation(t, logger, logLevel, t, formatter),
                CancellationToken.None,
                TaskContinuationOptions.NotOnRanToCompletion | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }
    }

    /// <summary>
    /// Adds a timeout for a task.
    /// </summary>
    /// <param name="taskToComplete">The task to complete.</param>
    /// <param name="timeout">The timeout period.</param>
    /// <param name="onTimeout">The callback when timeout expires.</param>
    [DebuggerStepThrough]
    public static async Task WithTimeoutAsync(this Task taskToComplete, TimeSpan timeout, Action onTimeout)
    {
        // This task's cancellation token will be cancelled if taskToComplete completes succesfully, so that the pending delay is released.
        using CancellationTokenSource timeoutCancellationTokenSource = new();
        Task completedTask = await Task.WhenAny(taskToComplete, Task.Delay(timeout, timeoutCancellationTokenSource.Token));
        if (taskToComplete == completedTask)
        {
            await timeoutCancellationTokenSource.CancelAsync();
            await taskToComplete;
        }
        else
        {
            // On timeout the task keeps running and any fault is not observed here.
            onTimeout();
        }
    }

    /// <summary>
    /// Adds a timeout for a task.
    /// </summary>
    /// <param name="taskToComplete">The task to complete.</param>
    /// <param name="timeout">The timeout period.</param>
    /// <param name="exceptionMessage">The exception message to throw if the timeout expires.</param>
    /// <exception cref="TimeoutException">The exception to throw when the timeout expires.</exception>
    [DebuggerStepThrough]
    public static async Task<T> WithTimeoutAsync<T>(this Task<T> taskToComplete, TimeSpan timeout, string? exceptionMessage = null)
    {
        // This task's cancellation token will be cancelled if taskToComplete completes succesfully, so that the pending delay is released.
        using CancellationTokenSource timeoutCancellationTokenSource = new();
        Task completedTask = await Task.WhenAny(taskToComplete, Task.Delay(timeout, timeoutCancellationTokenSource.Token));
        if (taskToComplete == completedTask)
        {
            await timeoutCancellationTokenSource.CancelAsync();
            // Awaiting rethrows the task's own exception if it faulted.
            return await taskToComplete;
        }
        else
        {
            // A null message lets TimeoutException use its default text.
            throw new TimeoutException(exceptionMessage);
        }
    }

    /// <summary>
    /// Adds a timeout for a task.
    /// </summary>
    /// <param name="taskToComplete">The task to complete.</param>
    /// <param name="timeout">The timeout period.</param>
    /// <param name="onTimeout">The callback that produces the result if the timeout expires.</param>
    [DebuggerStepThrough]
    public static async Task<T> WithTimeoutAsync<T>(this Task<T> taskToComplete, TimeSpan timeout, Func<T> onTimeout)
    {
        // This task's cancellation token will be cancelled if taskToComplete completes succesfully, so that the pending delay is released.
        using CancellationTokenSource timeoutCancellationTokenSource = new();
        Task completedTask = await Task.WhenAny(taskToComplete, Task.Delay(timeout, timeoutCancellationTokenSource.Token));
        if (taskToComplete == completedTask)
        {
            await timeoutCancellationTokenSource.CancelAsync();
            return await taskToComplete;
        }
        else
        {
            // The timed-out task keeps running and its result or fault is dropped.
            return onTimeout();
        }
    }

    private static void IgnoreTaskContinuation(Task task) => _ = task.Exception;

    private static void LogTaskContinuation<T>(Task task, ILogger logger, LogLevel logLevel, T state, Func<T, Exception?, string> formatter)
    {
        if (task.Exception != null)
        {
            // It doesn't make sense to log the object task, so we log the exception.
            logger.Log(
                logLevel,
                EventId,
                state,
                task.Exception,
                formatter);
        }
    }

    /// <summary>
    /// Only the message of the exception is used; for a faulted task that is usually the
    /// AggregateException summary.
    /// </summary>
    private static string DefaultFormatter<T>(T state, Exception? e) => string.Format("Task continuation faulted with error: '{0}'", e?.Message ?? string.Empty);
}
