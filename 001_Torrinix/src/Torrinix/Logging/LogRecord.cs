/*
 * Formats one captured log write as text lines. Each entry starts with a prefix of wall-clock
 * time, time elapsed since a start point, a three-letter level and the logger name. The message
 * and any exception follow, with continuation lines aligned under the message. WriteToOutput and
 * WriteToOutputAsync produce the same text, one through blocking writes and one through awaited
 * writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

namespace Torrinix.Logging;

public class LogRecord
{
    public LogRecord(DateTime timestamp, WriteContext write)
    {
        Timestamp = timestamp;

        Write = write;
    }

    public DateTime Timestamp { get; }

    public WriteContext Write { get; }

    public void WriteToOutput(TextWriter textWriter, DateTimeOffset start)
    {
        var delta = Timestamp - start;

        // For a 14:05:09.123 timestamp and a 14:00:00 start this gives "02:05:09.123 (00:05:09)
        // inf Name: ". The hh specifier is the 12-hour clock, and for the delta it is only the
        // hours part, dropping whole days.
        var prefix = $"{Timestamp:hh\\:mm\\:ss\\.fff} ({delta:hh\\:mm\\:ss}) {LogLevelString(Write.LogLevel)} {Write.LoggerName}: ";

        var lines = Write.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

        textWriter.WriteLine(prefix + lines[0]);

        // Spaces as wide as the prefix, so later message lines line up under the first. Message
        // lines are trimmed and blank ones skipped, while exception lines keep their text as is
        // and get one extra space.
        var pad = string.Empty.PadLeft(prefix.Length);
        for (var i = 1; i < lines.Length; ++i)
        {
            var line = lines[i].Trim();

            if (string.IsNullOrWhiteSpace(line)) continue;

            textWriter.WriteLine(pad + line);
        }

        if (Write.Exception != null)
        {
            lines = Write.Exception.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            foreach (var line in lines)
                textWriter.WriteLine(pad + " " + line);
        }
    }

    public async Task WriteToOutputAsync(TextWriter textWriter, DateTimeOffset start)
    {
        var delta = Timestamp - start;

        var prefix = $"{Timestamp:hh\\:mm\\:ss\\.fff} ({delta:hh\\:mm\\:ss}) {LogLevelString(Write.LogLevel)} {Write.LoggerName}: ";

        var lines = Write.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

        await textWriter.WriteLineAsync(prefix + lines[0]).ConfigureAwait(false);

        var pad = string.Empty.PadLeft(prefix.Length);
        for (var i = 1; i < lines.Length; ++i)
        {
            var line = lines[i].Trim();

            if (string.IsNullOrWhiteSpace(line)) continue;

            await textWriter.WriteLineAsync(pad + line).ConfigureAwait(false);
        }

        if (Write.Exception != null)
        {
            lines = Write.Exception.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            foreach (var line in lines)
                await textWriter.WriteLineAsync(pad + " " + line).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Levels outside the six named ones, such as None, get three spaces so the column keeps its
    /// width.
    /// </summary>
    private static string LogLevelString(LogLevel logLevel)
    {
        return logLevel switch
        {
            LogLevel.Trace       => "trc"
         ,  LogLevel.Debug       => "dbg"
         ,  LogLevel.Information => "inf"
         ,  LogLevel.Warning     => "wrn"
         ,  LogLevel.Error       => "err"
         ,  LogLevel.Critical    => "ctl"
         ,                     _ => "   "
        };
    }
}
