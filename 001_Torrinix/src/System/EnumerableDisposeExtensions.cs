using System.Collections.Generic;
using System.Linq;

namespace System;

/// <summary>
/// Extensions for managing disposable collections
/// </summary>
public static class EnumerableDisposeExtensions
{
    /// <summary>
    /// Loops over a collection, attempts to dispose each object, and collect exceptions in an
    /// aggregate exception object
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="values"></param>
    public static void DisposeAll<T>(this IEnumerable<T> values) where T : IDisposable
    {
        // Every item is disposed even if earlier ones throw, so one failure does not leak the
        // rest.
        var exceptions = new List<Exception>();

        foreach (var item in values)
        {
            try
            {
                // Null entries are skipped rather than counted as failures.
                item?.Dispose();
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }
        }

        // The errors are raised together once, after the loop, in the order of the items.
        if (exceptions.Any())
            throw new AggregateException(exceptions);
    }
}
