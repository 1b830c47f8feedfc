/*
 * Writes log entries to a text file from a background task. Log passes each entry to the base
 * class and signals resetEvent. RenderLogsAsync then wakes, drains the base class's Logs queue
 * into the file and flushes it. Dispose sets the cancellation flag, wakes the writer for one last
 * pass, and blocks on renderCompleted until the writer has finished and closed the file.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace Torrinix.Logging;

public class FileLogSinkProvider : LogSinkProvider
{
    private readonly string                logName;

    private bool                           cancellationRequested;
    private readonly ManualResetEvent      resetEvent      = new ManualResetEvent(false);
    private readonly ManualResetEvent      renderCompleted = new ManualResetEvent(false);
    /// <summary>
    /// Reference time for the elapsed column that each record prints beside its own timestamp.
    /// </summary>
    private readonly DateTime              start = DateTime.Now;

    public FileLogSinkProvider(LogLevel defaultLogLevel, string logName)
    : base(defaultLogLevel)
    {
        this.logName = logName;
        
        Task.Factory.StartNew(RenderLogsAsync, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).Ignore();
    }

    public FileLogSinkProvider(IConfiguration configuration, string logName) 
    : base(configuration, LogLevel.None)
    {
        // Creates the log file's parent directory first, because File.CreateText in the writer
        // fails when the directory is absent.
        new FileInfo(logName).Directory?.Create();

        this.logName = logName;

        Task.Factory.StartNew(RenderLogsAsync, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).Ignore();
    }



    public override void Dispose()
    {
        this.cancellationRequested = true;
        
        resetEvent.Set();
        // Waits for the writer to finish its final drain and flush, so queued entries are written
        // before base.Dispose runs.
        renderCompleted.WaitOne();                
        
        base.Dispose();
    }

    public override void Log<TState>(string categoryName, LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
    {
        base.Log(categoryName, logLevel, eventId, state, exception, formatter);
        resetEvent.Set();
    }

    private async Task RenderLogsAsync()
    {
        try
        {
            using var textWriter = File.CreateText(logName);

            try
            {
                do
                {
                    this.resetEvent.WaitOne();

                    while (this.Logs.TryDequeue(out var msg))
                    {
                        await msg.WriteToOutputAsync(textWriter, this.start);
                    }

                    this.resetEvent.Reset();

                    await textWriter.FlushAsync().ConfigureAwait(false);
                } while (!cancellationRequested);
            }
            finally
            {
                await textWriter.FlushAsync().ConfigureAwait(false);
            }
        }
        catch (Exception)
        {
            // Nolog
        }
        finally
        {
            // Set in finally, so Dispose's wait still returns when opening or writing the file
            // throws, instead of blocking forever.
            this.renderCompleted.Set();
        }
    }
}
