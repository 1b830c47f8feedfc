/*
 * Reads typed values from the child elements of an XmlElement, either one value or one value per
 * matching child. Most readers build the XPath ./prefix:name from ChildPrefix and the caller's
 * namespace manager, so they select direct children only. They pass each match's InnerText, or for
 * object readers the matching element itself, to a parser function. When a single child is
 * missing, the Get methods throw NullReferenceException and the TryGet methods return null. When
 * no child matches, the Get array readers return an empty array and the TryGet array readers
 * return null. No parse error is caught, so malformed text throws in both families.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using imm = System.Collections.Immutable;

namespace System.Xml.Serialization;

/// <summary>
/// Extension methods on XmlElement, grouped as thin typed wrappers over a few core readers:
/// GetIntrisicFromElement, GetIntrisicsFromElement, GetComplexElements and GetObjectFromElement,
/// plus their TryGet counterparts. To change how children are found, change those core readers and
/// ChildPrefix, not the wrappers.
/// </summary>
public static class XmlElementExtensions
{
    /// <summary>
    /// bool.Parse accepts only True or False, in any letter case. The XML Schema forms 1 and 0
    /// throw FormatException. Every matching child is parsed in document order.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<bool> GetBooleanArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, bool.Parse).ToImmutableArray();

    /// <summary>
    /// Reads only the first matching child. Any later siblings with the same name are ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool GetBooleanFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, bool.Parse);

    /// <summary>
    /// byte.Parse limits each value to 0 through 255, so a child holding 256 throws
    /// OverflowException and no array is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<byte> GetByteArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, byte.Parse).ToImmutableArray();

    /// <summary>
    /// Same range as the array form. A missing child throws NullReferenceException before
    /// byte.Parse is ever called.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte GetByteFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, byte.Parse);

    /// <summary>
    /// DateTimeOffset.Parse reads the text using the current culture's formats. When the text
    /// carries no offset, the local time zone's offset is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<DateTimeOffset> GetDateTimeOffsetArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, DateTimeOffset.Parse).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child only, with the same DateTimeOffset.Parse rules as the array
    /// form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTimeOffset GetDateTimeOffsetFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, DateTimeOffset.Parse);

    /// <summary>
    /// Decimal, floating-point and time-span values here and below are read in XML Schema form,
    /// whatever the running thread's culture, as the writers write them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<decimal> GetDecimalArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, XmlConvert.ToDecimal).ToImmutableArray();

    /// <summary>
    /// A missing child throws NullReferenceException. Text that XmlConvert.ToDecimal rejects throws
    /// FormatException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal GetDecimalFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, XmlConvert.ToDecimal);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<double> GetDoubleArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, XmlConvert.ToDouble).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double GetDoubleFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, XmlConvert.ToDouble);

    /// <summary>
    /// Enum members are stored as numbers here, not names. ulong.Parse reads each child's text, and
    /// Enum.ToObject turns it into TValue. For example, a child holding 2 becomes the member whose
    /// value is 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<TValue> GetEnumArrayFromElement<TValue>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        where TValue : struct, IConvertible
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => (TValue)Enum.ToObject(typeof(TValue), ulong.Parse(s))).ToImmutableArray();

    /// <summary>
    /// Reads the element's own InnerText rather than a child's. The text must be a non-negative
    /// integer: 3 gives the member with value 3, while -1 throws OverflowException from
    /// ulong.Parse. A number that matches no declared member is still returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TValue GetEnumFromElement<TValue>(this XmlElement xmlElement)
        where TValue : struct, IConvertible
        => (TValue)Enum.ToObject(typeof(TValue), ulong.Parse(xmlElement.InnerText));

        /// <summary>
        /// Reads the element's own text as a member name, ignoring case, so green matches Green.
        /// The text first passes through Guard.Verify.IsNotEmptyOrNull. Enum.Parse also accepts
        /// numeric text and comma-separated flag names. An unknown name throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TValue GetStringEnumFromElement<TValue>(this XmlElement xmlElement)
        where TValue : struct, IConvertible
        => (TValue)Enum.Parse(typeof(TValue), Guard.Verify.IsNotEmptyOrNull(xmlElement.InnerText, nameof(xmlElement.InnerText)), true);

    /// <summary>
    /// Overload that reads the numeric enum value from the first matching child, not from the
    /// element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TValue GetEnumFromElement<TValue>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        where TValue : struct, IConvertible
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, s => (TValue)Enum.ToObject(typeof(TValue), ulong.Parse(s)));

    /// <summary>
    /// Each child's text is passed to Guard.Verify.IsNotEmptyOrNull under the name propertyName, so
    /// an empty child is reported against that argument. Matching ignores case, as in the
    /// single-element form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<TValue> GetStringEnumArrayFromElement<TValue>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        where TValue : struct, IConvertible
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr,
            (string s) => (TValue)Enum.Parse(typeof(TValue), Guard.Verify.IsNotEmptyOrNull(s, nameof(propertyName)), true)).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child as a case-insensitive member name, applying the same Guard
    /// check before Enum.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TValue GetStringEnumFromElement<TValue>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        where TValue : struct, IConvertible
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, s => (TValue)Enum.Parse(typeof(TValue), Guard.Verify.IsNotEmptyOrNull(s, nameof(propertyName)), true));

    /// <summary>
    /// Guid.Parse accepts the usual Guid text layouts, with or without braces and hyphens. Any
    /// other text throws FormatException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<Guid> GetGuidArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, Guid.Parse).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child only and parses it with Guid.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Guid GetGuidFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, Guid.Parse);

    /// <summary>
    /// short.Parse limits each value to -32768 through 32767. Text outside that range throws
    /// OverflowException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<short> GetInt16ArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, short.Parse).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child only, with the same short range.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short GetInt16FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, short.Parse);

    /// <summary>
    /// Reads every matching child with int.Parse. When no child matches, the result is an empty
    /// array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<int> GetInt32ArrayElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, int.Parse).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child with int.Parse. A missing child throws
    /// NullReferenceException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetInt32FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, int.Parse);

    /// <summary>
    /// Reads every matching child with long.Parse, in document order.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<long> GetInt64ArrayElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, long.Parse).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child with long.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long GetInt64FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, long.Parse);

    /// <summary>
    /// An empty or null prefix stands for the default namespace in scope, as an unprefixed child
    /// name does in the written XML. XPath has no default namespace, so the prefix nsmgr binds to
    /// that namespace is used; with none bound the name stays unqualified (no namespace).
    /// </summary>
    private static string ChildPrefix(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // GetNamespaceOfPrefix with an empty prefix gives the default namespace in scope at this
        // element. LookupPrefix then finds the prefix nsmgr has bound to that URI. For example,
        // with xmlns="urn:a" in scope and nsmgr mapping t to urn:a, the prefix becomes t. With a
        // null nsmgr the result is null.
        if (string.IsNullOrEmpty(defaultPrefix))
            defaultPrefix = nsmgr?.LookupPrefix(xmlElement.GetNamespaceOfPrefix(string.Empty));
        // Turns the prefix into a qualifier for the path. For example, t gives t:, so the query
        // becomes ./t:Name. A null or empty result gives ./Name.
        return string.IsNullOrEmpty(defaultPrefix) ? string.Empty : defaultPrefix + ":";
    }

    /// <summary>
    /// Despite its name, returns one value parsed from the first matching child, exactly as
    /// GetIntrisicFromElement does. The only difference is that the prefix is computed inline.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T GetIntrisicArray<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Func<string, T> allocator) =>
         (
            xmlElement.SelectSingleNode($"./{ChildPrefix(xmlElement, defaultPrefix, nsmgr)}{propertyName}", nsmgr) is XmlElement property ? allocator(property.InnerText) : throw new NullReferenceException("property")
        );

    /// <summary>
    /// Core single-value reader that backs every Get wrapper. It locates one child, then hands its
    /// InnerText to allocator, which does all the parsing and range checking.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T GetIntrisicFromElement<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Func<string, T> allocator)
    {
        // The prefix must be resolved before the query. Otherwise a child in a default namespace
        // would not be found by the unqualified XPath name.
        string prefix = ChildPrefix(xmlElement, defaultPrefix, nsmgr);
        // SelectSingleNode returns the first match in document order. The type pattern rejects
        // both null and non-element nodes. A missing child therefore throws NullReferenceException
        // with the message property instead of passing null on to allocator.
        return (
            xmlElement.SelectSingleNode($"./{prefix}{propertyName}", nsmgr) is XmlElement property ? allocator(property.InnerText) : throw new NullReferenceException("property")
            );
    }

    /// <summary>
    /// Written as an iterator, so neither the query nor any parsing runs until the result is
    /// enumerated. Wrappers call ToImmutableArray, which enumerates everything immediately. A
    /// caller that keeps the raw sequence sees the XML as it is at enumeration time.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IEnumerable<T> GetIntrisicsFromElement<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Func<string, T> allocator)
    {
        // The using block disposes the node list when enumeration completes. It also runs when the
        // caller disposes the enumerator early, for example by breaking out of a foreach.
        using (XmlNodeList? nodes = xmlElement.SelectNodes($"./{ChildPrefix(xmlElement, defaultPrefix, nsmgr)}{propertyName}", nsmgr))
        {
            // The node list passes through Guard.Verify.IsNotNull, under the name xmlElement,
            // before it is iterated.
            foreach (var element in Guard.Verify.IsNotNull(nodes, nameof(xmlElement)))
            {
                // The cast holds because the path selects only child elements. If allocator throws
                // on one child, enumeration stops there, so ToImmutableArray in the wrappers
                // produces no partial array.
                yield return allocator(((XmlElement)element).InnerText);
            }
        }
    }

        /// <summary>
        /// Yields the matching child elements themselves, lazily and unparsed. Use it when the
        /// caller wants to walk the children directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IEnumerable<XmlElement> GetProperty(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        string prefix = ChildPrefix(xmlElement, defaultPrefix, nsmgr);
        // The same ./prefix:name query as the parsers, so the same namespace rules apply. The list
        // is disposed when enumeration ends.
        using (XmlNodeList? nodes = xmlElement.SelectNodes($"./{prefix}{propertyName}", nsmgr))
        {
            foreach (var element in Guard.Verify.IsNotNull(nodes, nameof(xmlElement)))
            {
                // No parsing happens here. Each match is yielded as an XmlElement in document
                // order.
                yield return (XmlElement)element;
            }
        }
    }

    /// <summary>
    /// Callback that builds one object from a child element. It receives the caller's defaultPrefix
    /// unresolved, along with nsmgr, so reads nested inside it resolve names the same way. An empty
    /// prefix is looked up again in the child's own scope.
    /// </summary>
    public delegate T Allocator<T>(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr); 

    /// <summary>
    /// Lazy counterpart of GetIntrisicsFromElement for objects. Each matching child element, not
    /// its text, goes to allocator. When no child matches, the sequence is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IEnumerable<T> GetComplexElements<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Allocator<T> allocator)
    {
        string prefix = ChildPrefix(xmlElement, defaultPrefix, nsmgr);
        using (XmlNodeList? nodes = xmlElement.SelectNodes($"./{prefix}{propertyName}", nsmgr))
        {
            foreach (var element in Guard.Verify.IsNotNull(nodes, nameof(xmlElement)))
            {
                // allocator runs once per child, only as the sequence is enumerated. Any exception
                // it throws ends the enumeration.
                yield return allocator((XmlElement)element, defaultPrefix, nsmgr);
            }
        }
    }

    /// <summary>
    /// Builds one object from the first matching child. A missing child throws
    /// NullReferenceException with the message property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T GetObjectFromElement<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Allocator<T> allocator)
    {
        string prefix = ChildPrefix(xmlElement, defaultPrefix, nsmgr);
        return (
            xmlElement.SelectSingleNode($"./{prefix}{propertyName}", nsmgr) is XmlElement property ? allocator(property, defaultPrefix, nsmgr) : throw new NullReferenceException("property")
            );
    }

    /// <summary>
    /// Materialises GetComplexElements at once. Every allocator call therefore runs here, and the
    /// result is an empty array when nothing matches.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<T> GetObjectArrayFromElement<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Allocator<T> allocator)
    => GetComplexElements(xmlElement, propertyName, defaultPrefix, nsmgr, allocator).ToImmutableArray();

    /// <summary>
    /// sbyte.Parse limits each value to -128 through 127. A child holding 200 throws
    /// OverflowException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<sbyte> GetSByteArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, sbyte.Parse).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child with sbyte.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte GetSByteFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, sbyte.Parse);

    /// <summary>
    /// Uses XmlConvert.ToSingle, so INF and NaN are accepted, as for double.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<float> GetSingleArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, XmlConvert.ToSingle).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child with XmlConvert.ToSingle.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetSingleFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, XmlConvert.ToSingle);

    /// <summary>
    /// Passes text through unchanged. InnerText joins the text of every descendant, and an empty
    /// child yields an empty string rather than being skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<string> GetStringArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => s).ToImmutableArray();

    /// <summary>
    /// An empty child returns an empty string. Only a missing child throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string GetStringFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => s);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<TimeSpan> GetTimeSpanArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => TimeSpan.FromSeconds(XmlConvert.ToDouble(s))).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child as a count of seconds, with the same rules as the array form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan GetTimeSpanFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => TimeSpan.FromSeconds(XmlConvert.ToDouble(s)));

    /// <summary>
    /// ushort.Parse limits each value to 0 through 65535, and a minus sign throws
    /// OverflowException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<ushort> GetUInt16ArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, ushort.Parse).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child with ushort.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort GetUInt16FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, ushort.Parse);

    /// <summary>
    /// uint.Parse limits each value to 0 through 4294967295.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<uint> GetUInt32ArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, uint.Parse).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child with uint.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint GetUInt32FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, uint.Parse);

    /// <summary>
    /// ulong.Parse accepts 0 through 18446744073709551615. Negative text throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<ulong> GetUInt64ArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, ulong.Parse).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child with ulong.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong GetUInt64FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, ulong.Parse);

    /// <summary>
    /// new Uri(s) accepts only absolute URIs. Relative text such as a/b throws UriFormatException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<Uri> GetUriArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicsFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => new Uri(s)).ToImmutableArray();

    /// <summary>
    /// Reads the first matching child as an absolute Uri.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Uri GetUriFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => GetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => new Uri(s));

    /// <summary>
    /// Unlike GetBooleanArrayFromElement, returns null when no child matches, so an absent list can
    /// be told apart from an empty one. Text that is present but malformed still throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<bool>? TryGetBooleanArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The child query has already run inside TryGetIntrisicsFromElement. Parsing is deferred
        // until ToImmutableArray below.
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, bool.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only when the child is absent. Text such as yes still throws FormatException
    /// from bool.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool? TryGetBooleanFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, bool.Parse);

    /// <summary>
    /// Null means no matching child. Otherwise every child must parse as a byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<byte>? TryGetByteArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, byte.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only when the child is missing. Out-of-range text still throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte? TryGetByteFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, byte.Parse);

    /// <summary>
    /// Object version of TryGetIntrisicsFromElement. It returns null when no child matches, and
    /// otherwise a lazy sequence that calls allocator per child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IEnumerable<T>? TryGetComplexElements<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Allocator<T> allocator)
    {
        string prefix = ChildPrefix(xmlElement, defaultPrefix, nsmgr);

        // The query runs immediately, not lazily, so its Count can be checked before deciding
        // between null and a sequence.
        var things = xmlElement.SelectNodes($"./{prefix}{propertyName}", nsmgr);

        // Zero matches produce null, not an empty sequence. Callers must therefore check for null
        // before enumerating.
        return
            things is null || things.Count == 0
            ? null
            : Yield(things);

        // Local iterator, so allocator runs only when the returned sequence is enumerated. The
        // foreach casts each node to XmlElement.
        IEnumerable<T> Yield(XmlNodeList nodes)
        {
            foreach (XmlElement node in nodes)
                yield return allocator(node, defaultPrefix, nsmgr);
        }
    }

    /// <summary>
    /// Null when absent. Otherwise every child must parse with DateTimeOffset.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<DateTimeOffset>? TryGetDateTimeOffsetArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, DateTimeOffset.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child. Unparseable text throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTimeOffset? TryGetDateTimeOffsetFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, DateTimeOffset.Parse);

    /// <summary>
    /// Null when absent. Otherwise every child is read with XmlConvert.ToDecimal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<decimal>? TryGetDecimalArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, XmlConvert.ToDecimal);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child, never for bad text.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal? TryGetDecimalFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, XmlConvert.ToDecimal);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<double>? TryGetDoubleArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, XmlConvert.ToDouble);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only when the child is absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double? TryGetDoubleFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, XmlConvert.ToDouble);

    /// <summary>
    /// Null when absent. Otherwise each child's text must be a non-negative integer for
    /// ulong.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<TValue>? TryGetEnumArrayFromElement<TValue>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    where TValue : struct, IConvertible
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, 
            (string s) => (TValue)Enum.ToObject(typeof(TValue), ulong.Parse(s)));

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null when the child is missing. Numeric text is converted exactly as in
    /// GetEnumFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TValue? TryGetEnumFromElement<TValue>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    where TValue : struct, IConvertible
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => (TValue)Enum.ToObject(typeof(TValue), ulong.Parse(s)));

    /// <summary>
    /// Null when absent. Otherwise each child is a case-insensitive member name, checked by
    /// Guard.Verify.IsNotEmptyOrNull first.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<TValue>? TryGetStringEnumArrayFromElement<TValue>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    where TValue : struct, IConvertible
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr,
            (string s) => 
            (TValue)Enum.Parse(typeof(TValue), Guard.Verify.IsNotEmptyOrNull(s, nameof(propertyName)), true));

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// An empty child is not treated as absent. It still reaches the Guard check and Enum.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TValue? TryGetStringEnumFromElement<TValue>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    where TValue : struct, IConvertible
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, 
            (string s) => (TValue)Enum.Parse(typeof(TValue), Guard.Verify.IsNotEmptyOrNull(s, nameof(propertyName)), true));

    /// <summary>
    /// Null when absent. Otherwise every child must parse with Guid.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<Guid>? TryGetGuidArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, Guid.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Guid? TryGetGuidFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, Guid.Parse);

    /// <summary>
    /// Null when absent, with the same short range rules as GetInt16ArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<short>? TryGetInt16ArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, short.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short? TryGetInt16FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, short.Parse);

    /// <summary>
    /// Null when absent. Otherwise every child is read with int.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<int>? TryGetInt32ArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, int.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int? TryGetInt32FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, int.Parse);

    /// <summary>
    /// Null when absent. Otherwise every child is read with long.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<long>? TryGetInt64ArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, long.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long? TryGetInt64FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
         => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, long.Parse);

    /// <summary>
    /// Core nullable reader for value types. The struct constraint makes T? a Nullable&lt;T&gt;, so
    /// default(T?) is null. allocator is called only when a child exists, and its exceptions
    /// propagate unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T? TryGetIntrisicFromElement<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Func<string, T> allocator)
        where T : struct
    {
        string prefix = ChildPrefix(xmlElement, defaultPrefix, nsmgr);
        return
            xmlElement.SelectSingleNode($"./{prefix}{propertyName}", nsmgr) is XmlElement property
            ?
            allocator(property.InnerText)
            :
            default(T?);
    }

    /// <summary>
    /// Reference-type twin of TryGetIntrisicFromElement. It needs a separate method because T? on a
    /// class means a nullable reference, and the constraints keep the two overloads apart. Strings
    /// and Uris go through this one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T? TryGetIntrisicClassFromElement<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Func<string, T> allocator)
        where T : class
    {
        string prefix = ChildPrefix(xmlElement, defaultPrefix, nsmgr);
        return
            xmlElement.SelectSingleNode($"./{prefix}{propertyName}", nsmgr) is XmlElement property
            ?
            allocator(property.InnerText)
            :
            null;
    }

    /// <summary>
    /// Not an iterator itself. The query and the zero check run as soon as the method is called,
    /// and only the parsing is deferred.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IEnumerable<T>? TryGetIntrisicsFromElement<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Func<string, T> allocator)
    {
        // Uses the same prefix resolution and direct-child path as GetIntrisicsFromElement.
        var things = xmlElement.SelectNodes($"./{ChildPrefix(xmlElement, defaultPrefix, nsmgr)}{propertyName}", nsmgr);

        // An empty match list becomes null. This null is what every TryGet array wrapper tests.
        return
            things is null || things.Count == 0
            ? null
            : Yield(things);

        // Parses lazily in document order. One bad child throws partway through enumeration.
        IEnumerable<T> Yield(XmlNodeList nodes)
        {
            foreach (XmlElement node in nodes)
                yield return allocator(node.InnerText);
        }
    }

    /// <summary>
    /// Null when no child matches. Otherwise every allocator call runs here, inside
    /// ToImmutableArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<T>? TryGetObjectArrayFromElement<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Allocator<T> allocator)
    {
        var things = xmlElement.TryGetComplexElements(propertyName, defaultPrefix, nsmgr, allocator);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// T has no constraint, so default depends on T. A missing child gives null for a reference
    /// type, but 0 for int and false for bool. Callers reading value types cannot tell absent from
    /// a real default.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T? TryGetObjectFromElement<T>(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr, Allocator<T> allocator)
    {
        string prefix = ChildPrefix(xmlElement, defaultPrefix, nsmgr);
        return
            xmlElement.SelectSingleNode($"./{prefix}{propertyName}", nsmgr) is XmlElement propertyXml
            ?
            allocator(propertyXml, defaultPrefix, nsmgr)
            :
            default;
    }

    /// <summary>
    /// Null when absent, with the same sbyte range rules as the Get form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<sbyte>? TryGetSByteArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, sbyte.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte? TryGetSByteFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, sbyte.Parse);

    /// <summary>
    /// Null when absent. Otherwise every child is read with XmlConvert.ToSingle.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<float>? TryGetSingleArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, XmlConvert.ToSingle);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float? TryGetSingleFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, XmlConvert.ToSingle);

    /// <summary>
    /// Null when absent. An empty child still yields an empty string entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<string>? TryGetStringArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, (string s) => s);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Uses the class variant, so a missing child gives null while an empty child gives an empty
    /// string.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string? TryGetStringFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicClassFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => s);

    /// <summary>
    /// Null when absent. Otherwise each child is a count of seconds, as in
    /// GetTimeSpanArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<TimeSpan>? TryGetTimeSpanArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, (string s) => TimeSpan.FromSeconds(XmlConvert.ToDouble(s)));

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child. A value of 90 becomes 00:01:30.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? TryGetTimeSpanFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => TimeSpan.FromSeconds(XmlConvert.ToDouble(s)));

    /// <summary>
    /// Null when absent. Otherwise every child is read with ushort.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<ushort>? TryGetUInt16ArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, ushort.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort? TryGetUInt16FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, ushort.Parse);

    /// <summary>
    /// Null when absent. Otherwise every child is read with uint.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<uint>? TryGetUInt32ArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, uint.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint? TryGetUInt32FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, uint.Parse);

    /// <summary>
    /// Null when absent. Otherwise every child is read with ulong.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<ulong>? TryGetUInt64ArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, ulong.Parse);

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Returns null only for a missing child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong? TryGetUInt64FromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, ulong.Parse);

    /// <summary>
    /// Null when absent. Otherwise every child must be an absolute URI.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static imm.ImmutableArray<Uri>? TryGetUriArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        var things = xmlElement.TryGetIntrisicsFromElement(propertyName, defaultPrefix, nsmgr, (string s) => new Uri(s));

        return
            things is null
            ? null
            : things.ToImmutableArray();
    }

    /// <summary>
    /// Uses the class variant: null when the child is missing, and UriFormatException for relative
    /// text.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Uri? TryGetUriFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => TryGetIntrisicClassFromElement(xmlElement, propertyName, defaultPrefix, nsmgr, (string s) => new Uri(s));
}
