using System.Diagnostics;
using System.Reflection;

namespace System.Diagnostics;

/// <summary>
/// Provides various extensions for the <see cref="StackFrame"/>.
/// </summary>
public static class StackFrameExtensions
{
    private static readonly string[] ExcludedMethods = [
        ".ctor",
        nameof(Stream.DisposeAsync),
        nameof (IDisposable.Dispose),
    ];
    /// <summary>
    /// Gets the filtered stack frames for the stack trace.
    /// </summary>
    /// <param name="stackTrace">The <see cref="StackTrace"/> value.</param>
    /// <returns>The enumeration of stack frames.</returns>
    public static IEnumerable<StackFrame> GetStackFrames(this StackTrace stackTrace)
    {
        // The index is incremented inside the condition, so after the first frame index is already
        // one ahead of the frame just read.
        for (int index = 0; stackTrace.GetFrame(index++) is StackFrame frame;)
        {
            MethodBase? methodInfo = frame.GetMethod();
            // Frames without a method or file name (no debug symbols) are skipped and do not end
            // the walk.
            if (methodInfo is null || string.IsNullOrEmpty(frame.GetFileName()))
                continue;

            yield return frame;

            // The first two frames by index are always kept, and walking continues through
            // constructors and Dispose calls; the first other kept frame ends the walk after being
            // yielded.
            if (index <= 2 || ExcludedMethods.Contains(methodInfo.Name))
                continue;

            break;
        }
    }
    /// <summary>
    /// Formats the stack frame collection.
    /// </summary>
    /// <param name="values">The <see cref="IEnumerable{T}"/> of <see cref="StackFrame"/>s.</param>
    /// <returns>The <see langword="string"/> value.</returns>
    public static string Format(this IEnumerable<StackFrame> values) => $"{string.Join(Environment.NewLine, values.Select(FormatFrame))}";

    /// <summary>
    /// Formats the stack frame.
    /// </summary>
    /// <param name="frame">The <see cref="StackFrame"/> value.</param>
    /// <returns>The <see langword="string"/> value.</returns>
    public static string FormatFrame(this StackFrame frame) => $"at {frame.GetMethod()?.Name} in {frame.GetFileName()}:Line {frame.GetFileLineNumber()}";
}
