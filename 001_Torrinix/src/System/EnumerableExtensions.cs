using System.Collections.Generic;
using System.Linq;

namespace System;

/// <summary>
/// Extensions methods for <see cref="IEnumerable{T}"/>
/// </summary>
public static class EnumerableExtensions
{
    /// <summary>
    /// Determines whether two sequences are equal by comparing the elements, cardinality, and order using an <see cref="IEqualityComparer{T}" />.
    /// </summary>
    /// <typeparam name="T">
    /// Type of values to compare
    /// </typeparam>
    /// <param name="a">
    /// Collection of values to check
    /// </param>
    /// <param name="b">Collection of values to compare</param>
    /// <param name="comparer">
    /// Equality comparer to use when checking equality
    /// </param>
    /// <remarks>
    /// <para>
    /// This extension method is a generic implementation for determining whether two sequences are equal. 
    /// Note that this is a thought to be covariant extension 
    /// (ie. <![CDATA[IEnumerable<ItemOne>==IEnumerable<ItemOne>]]> but <![CDATA[IEnumerable<Item>!=IEnumerable<ItemOne>]]> even 
    /// though <![CDATA[ItemOne:Item]]> is satisfied).
    /// </para>
    /// </remarks>
    /// <returns>
    /// true if the two source sequences are of equal length and their corresponding 
    /// elements are equal according to comparer using the IEqualityComparer, otherwise 
    /// false.
    /// </returns>
    public static bool AreSequenceEqual<T>(this IEnumerable<T> a, IEnumerable<T> b, IEqualityComparer<T> comparer = default(IEqualityComparer<T>))
    {
        // The same reference, including two nulls, is equal without enumerating.
        if (object.ReferenceEquals(a, b))
            return true;

        // Exactly one side is null here, so the result is false.
        if (a == null || b == null)
            return (a == null && b == null);

        return a.SequenceEqual(b, comparer ?? EqualityComparer<T>.Default);
    }

    /// <summary>
    /// Returns a hashcode for this collection of items based upon their
    /// </summary>
    /// <typeparam name="T">Type of items in the collection</typeparam>
    /// <param name="values">Values to use as hashcode.</param>
    /// <returns>Returns a hashcode for the collection.</returns>
    public static int GetSequentalHashCode<T>(this IEnumerable<T> values)
    {
        // Seed value; an empty or null sequence returns it unchanged.
        int result = 16777619;

        // Each hash is weighted by its 1-based position, so order matters. For example, hashes
        // [2,3] give 16777619+2+6 and [3,2] give 16777619+3+4. Null elements add 0, and the sum
        // wraps on overflow in the default unchecked context.
        if (values is not null)
            result = values
                                   .Select((v, i) => (v?.GetHashCode() ?? 0) * (i + 1))
                                   .Aggregate(result, (v1, v2) => (v1 + v2));

        return result;
    }
}
