/*
 * Reads attribute text from an XmlElement and turns it into typed values, either one value or a
 * comma-separated list. Every typed reader hands a parse function, called the allocator, to one of
 * four generic cores. GetIntrisicFromAttribute and GetIntrisicsFromAttribute serve required values
 * and pass the raw text through Guard.Verify.IsNotEmptyOrNull before parsing.
 * TryGetIntrisicFromAttribute and TryGetIntrisicsFromAttribute serve optional values: when the
 * attribute is absent they return default or null, and otherwise they parse the text as it is.
 * List readers split on commas, trim each item, and collect the results into an ImmutableArray. No
 * state is kept between calls.
 */
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;

namespace System.Xml.Serialization;

/// <summary>
/// The Get and TryGet regions mirror each other type for type. Nothing here catches exceptions, so
/// text that is present but malformed raises the parse method's own exception in both regions;
/// TryGet differs only in how an absent attribute is handled.
/// </summary>
public static class XmlAttributeExtensions
{
    /// <summary>
    /// Delegate shape for building a T from a whole element plus a default namespace string and a
    /// namespace manager. The readers below take a Func&lt;string, T&gt; instead, which converts
    /// only the attribute's text.
    /// </summary>
    public delegate T Allocator<T>(System.Xml.XmlElement xmlElement, string defaultNamespace, XmlNamespaceManager nsmgr);

    #region GetIntrisicFromAttribute

    /// <summary>
    /// bool.Parse accepts "true" and "false" in any letter case with surrounding whitespace, so
    /// "True, false" yields [true, false], while "1" or "yes" throws FormatException.
    /// ToImmutableArray enumerates the lazy sequence immediately, so a bad item throws inside this
    /// call rather than later.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<bool> GetBooleanArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<bool>(xmlElement, propertyName, namespaceName, nsmgr, bool.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool GetBooleanFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<bool>(xmlElement, propertyName, namespaceName, nsmgr, bool.Parse);

    /// <summary>
    /// byte.Parse takes only 0 to 255 in the current culture; "256" or "-1" throws
    /// OverflowException, and any one bad item fails the whole array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<byte> GetByteArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<byte>(xmlElement, propertyName, namespaceName, nsmgr, byte.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte GetByteFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<byte>(xmlElement, propertyName, namespaceName, nsmgr, byte.Parse);

    /// <summary>
    /// The split on commas runs before DateTimeOffset.Parse, so any value whose text contains a
    /// comma is cut into separate items before parsing. Each item is parsed with the current
    /// culture.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<DateTimeOffset> GetDateTimeOffsetArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<DateTimeOffset>(xmlElement, propertyName, namespaceName, nsmgr, DateTimeOffset.Parse).ToImmutableArray();

    /// <summary>
    /// Parses the whole attribute text with the current culture, so commas are allowed here. When
    /// the text carries no offset, DateTimeOffset.Parse applies the local time zone's offset.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTimeOffset GetDateTimeOffsetFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<DateTimeOffset>(xmlElement, propertyName, namespaceName, nsmgr, DateTimeOffset.Parse);

    /// <summary>
    /// decimal.Parse uses the current culture's separators. If that culture's decimal separator is
    /// a comma, the list split cuts each value apart before parsing, so lists of such decimals
    /// cannot be read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<decimal> GetDecimalArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<decimal>(xmlElement, propertyName, namespaceName, nsmgr, decimal.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal GetDecimalFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<decimal>(xmlElement, propertyName, namespaceName, nsmgr, decimal.Parse);

    /// <summary>
    /// Same comma caveat as the decimal list. double.Parse also accepts exponent forms, so "1e3,
    /// 2.5" yields [1000, 2.5].
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<double> GetDoubleArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<double>(xmlElement, propertyName, namespaceName, nsmgr, double.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double GetDoubleFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<double>(xmlElement, propertyName, namespaceName, nsmgr, double.Parse);

    /// <summary>
    /// Each item is parsed as a ulong and boxed into TValue with Enum.ToObject, so "1, 4" yields
    /// the members whose numeric values are 1 and 4. Enum.ToObject does not check that a value is
    /// defined, so "99" is accepted as an unnamed value. "-1" fails ulong.Parse with
    /// OverflowException, which means negative enum values cannot be read this way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<TValue> GetEnumArrayFromAttribute<TValue>(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) where TValue : struct, IConvertible => GetIntrisicsFromAttribute<TValue>(xmlElement, propertyName, namespaceName, nsmgr, s => (TValue)Enum.ToObject(typeof(TValue), ulong.Parse(s))).ToImmutableArray();

    /// <summary>
    /// The struct, IConvertible constraint also admits non-enum types such as int; for those,
    /// Enum.ToObject throws ArgumentException at call time.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TValue GetEnumFromAttribute<TValue>(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) where TValue : struct, IConvertible => GetIntrisicFromAttribute(xmlElement, propertyName, namespaceName, nsmgr, s => (TValue)Enum.ToObject(typeof(TValue), ulong.Parse(s)));

    /// <summary>
    /// Matches member names case-insensitively, so "read" matches Read. The split runs first, so on
    /// a [Flags] enum "Read, Write" yields two separate elements, not one combined value. An empty
    /// item, as in "A,,B", reaches the guard with the label "propertyName".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<TValue> GetStringEnumArrayFromAttribute<TValue>(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) where TValue : struct, IConvertible => GetIntrisicsFromAttribute<TValue>(xmlElement, propertyName, namespaceName, nsmgr, s => (TValue)Enum.Parse(typeof(TValue), Guard.Verify.IsNotEmptyOrNull(s, nameof(propertyName)), true)).ToImmutableArray();

    /// <summary>
    /// Enum.Parse receives the whole text, so "Read, Write" on a [Flags] enum yields the combined
    /// value here, unlike the array reader. Enum.Parse also accepts digit strings such as "2".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TValue GetStringEnumFromAttribute<TValue>(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) where TValue : struct, IConvertible => GetIntrisicFromAttribute(xmlElement, propertyName, namespaceName, nsmgr, s => (TValue)Enum.Parse(typeof(TValue), Guard.Verify.IsNotEmptyOrNull(s, nameof(propertyName)), true));

    /// <summary>
    /// Guid.Parse accepts the hyphenated, plain, braced and parenthesised forms. The hex-list form
    /// contains commas, so the split breaks it apart before parsing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<Guid> GetGuidArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<Guid>(xmlElement, propertyName, namespaceName, nsmgr, Guid.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Guid GetGuidFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<Guid>(xmlElement, propertyName, namespaceName, nsmgr, Guid.Parse);

    /// <summary>
    /// short.Parse spans -32768 to 32767; "40000" throws OverflowException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<short> GetInt16ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<short>(xmlElement, propertyName, namespaceName, nsmgr, short.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short GetInt16FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<short>(xmlElement, propertyName, namespaceName, nsmgr, short.Parse);

    /// <summary>
    /// int.Parse uses the current culture and NumberStyles.Integer, so "2147483648" overflows and
    /// "1.0" throws FormatException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<int> GetInt32ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<int>(xmlElement, propertyName, namespaceName, nsmgr, int.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetInt32FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<int>(xmlElement, propertyName, namespaceName, nsmgr, int.Parse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<long> GetInt64ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<long>(xmlElement, propertyName, namespaceName, nsmgr, long.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long GetInt64FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<long>(xmlElement, propertyName, namespaceName, nsmgr, long.Parse);

    /// <summary>
    /// Looks the attribute up with the collection's string indexer, which matches the qualified
    /// name as written, prefix included. A missing attribute gives null through ?.Value. That null
    /// or the real text goes to Guard.Verify.IsNotEmptyOrNull, and its result is passed to
    /// allocator. The label given to the guard is the literal "propertyName", not the attribute's
    /// own name.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T GetIntrisicFromAttribute<T>(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr, Func<string, T> allocator)
        => allocator.Invoke(Guard.Verify.IsNotEmptyOrNull(xmlElement.Attributes[propertyName]?.Value, nameof(propertyName)));

    /// <summary>
    /// The guard runs once on the whole text; the string it returns is then split on ',' and each
    /// piece is trimmed before parsing. For example, "1, 2 ,3" splits to "1", " 2 ", "3", trims to
    /// "1", "2", "3", and int.Parse gives 1, 2, 3. Select is lazy, so allocator runs only when the
    /// caller enumerates. A trailing comma or ",," produces an empty piece that reaches allocator
    /// as "".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IEnumerable<T> GetIntrisicsFromAttribute<T>(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr, Func<string, T> allocator)
        => Guard.Verify.IsNotEmptyOrNull(xmlElement.Attributes[propertyName]?.Value, nameof(propertyName)).Split(',').Select(v => allocator.Invoke(v.Trim()));

    /// <summary>
    /// sbyte.Parse spans -128 to 127; "128" throws OverflowException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<sbyte> GetSByteArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<sbyte>(xmlElement, propertyName, namespaceName, nsmgr, sbyte.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte GetSByteFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<sbyte>(xmlElement, propertyName, namespaceName, nsmgr, sbyte.Parse);

    /// <summary>
    /// Same culture and comma caveats as the double list reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<float> GetSingleArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<float>(xmlElement, propertyName, namespaceName, nsmgr, float.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetSingleFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<float>(xmlElement, propertyName, namespaceName, nsmgr, float.Parse);

    /// <summary>
    /// Items are trimmed but otherwise kept as they are, so "a, ,b" yields "a", "", "b"; empty
    /// items are not removed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<string> GetStringArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<string>(xmlElement, propertyName, namespaceName, nsmgr, s => s).ToImmutableArray();

    /// <summary>
    /// Returns the whole attribute text untrimmed, commas included, once it has passed the guard.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string GetStringFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<string>(xmlElement, propertyName, namespaceName, nsmgr, s => s);

    /// <summary>
    /// Each item is read as seconds in a double, so "1.5, 90" yields 1.5 seconds and 1 minute 30
    /// seconds. TimeSpan.FromSeconds throws OverflowException for values beyond TimeSpan's range.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<TimeSpan> GetTimeSpanArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<TimeSpan>(xmlElement, propertyName, namespaceName, nsmgr, s => TimeSpan.FromSeconds(double.Parse(s))).ToImmutableArray();

    /// <summary>
    /// Also reads seconds: "0.25" gives 250 milliseconds. The text must be a plain number;
    /// "00:01:00" fails double.Parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan GetTimeSpanFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<TimeSpan>(xmlElement, propertyName, namespaceName, nsmgr, s => TimeSpan.FromSeconds(double.Parse(s)));

    /// <summary>
    /// ushort.Parse spans 0 to 65535; a leading minus on a non-zero value throws OverflowException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<ushort> GetUInt16ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<ushort>(xmlElement, propertyName, namespaceName, nsmgr, ushort.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort GetUInt16FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<ushort>(xmlElement, propertyName, namespaceName, nsmgr, ushort.Parse);

    /// <summary>
    /// uint.Parse spans 0 to 4294967295.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<uint> GetUInt32ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<uint>(xmlElement, propertyName, namespaceName, nsmgr, uint.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint GetUInt32FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<uint>(xmlElement, propertyName, namespaceName, nsmgr, uint.Parse);

    /// <summary>
    /// ulong.Parse spans 0 to 18446744073709551615.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<ulong> GetUInt64ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<ulong>(xmlElement, propertyName, namespaceName, nsmgr, ulong.Parse).ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong GetUInt64FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<ulong>(xmlElement, propertyName, namespaceName, nsmgr, ulong.Parse);

    /// <summary>
    /// new Uri(string) requires an absolute URI, so "/path" throws UriFormatException. A comma
    /// inside a URI, such as in a query string, splits it into separate items.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<Uri> GetUriArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicsFromAttribute<Uri>(xmlElement, propertyName, namespaceName, nsmgr, s => new Uri(s)).ToImmutableArray();

    /// <summary>
    /// The whole text becomes one Uri, so commas inside it are kept.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Uri GetUriFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => GetIntrisicFromAttribute<Uri>(xmlElement, propertyName, namespaceName, nsmgr, s => new Uri(s));

    #endregion

    #region TryGetIntrisicFromAttribute

    /// <summary>
    /// Returns null only when the attribute is absent. A present but empty attribute splits into
    /// one empty item, and bool.Parse("") throws FormatException; no guard runs on this path.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<bool>? TryGetBooleanArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<bool>(xmlElement, propertyName, namespaceName, nsmgr, bool.Parse)?.ToImmutableArray();

    /// <summary>
    /// Uses bool? as T and a lambda rather than the method group, so the bool result converts to
    /// bool?. That makes an absent attribute return null. With T as plain bool, the unconstrained
    /// T? in the core would yield false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool? TryGetBooleanFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<bool?>(xmlElement, propertyName, namespaceName, nsmgr, s => bool.Parse(s));

    /// <summary>
    /// ?. skips ToImmutableArray when the core returns null, so the nullable ImmutableArray stays
    /// empty instead of wrapping a default array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<byte>? TryGetByteArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<byte>(xmlElement, propertyName, namespaceName, nsmgr, byte.Parse)?.ToImmutableArray();

    /// <summary>
    /// The nullable type argument makes a missing attribute give null, while a present value
    /// outside 0 to 255 still throws OverflowException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte? TryGetByteFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<byte?>(xmlElement, propertyName, namespaceName, nsmgr, s => byte.Parse(s));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<DateTimeOffset>? TryGetDateTimeOffsetArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<DateTimeOffset>(xmlElement, propertyName, namespaceName, nsmgr, DateTimeOffset.Parse)?.ToImmutableArray();

    /// <summary>
    /// Absent gives null; present text is parsed with the current culture, and unparsable text
    /// throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTimeOffset? TryGetDateTimeOffsetFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<DateTimeOffset?>(xmlElement, propertyName, namespaceName, nsmgr, s => DateTimeOffset.Parse(s));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<decimal>? TryGetDecimalArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<decimal>(xmlElement, propertyName, namespaceName, nsmgr, decimal.Parse)?.ToImmutableArray();

    /// <summary>
    /// decimal? as T, so absence gives null rather than 0m.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal? TryGetDecimalFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<decimal?>(xmlElement, propertyName, namespaceName, nsmgr, s => decimal.Parse(s));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<double>? TryGetDoubleArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<double>(xmlElement, propertyName, namespaceName, nsmgr, double.Parse)?.ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double? TryGetDoubleFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<double?>(xmlElement, propertyName, namespaceName, nsmgr, s => double.Parse(s));

    /// <summary>
    /// Same numeric conversion as GetEnumArrayFromAttribute: undefined numbers pass, and negative
    /// text throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<TValue>? TryGetEnumArrayFromAttribute<TValue>(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) where TValue : struct, IConvertible => TryGetIntrisicsFromAttribute<TValue>(xmlElement, propertyName, namespaceName, nsmgr, s => (TValue)Enum.ToObject(typeof(TValue), ulong.Parse(s)))?.ToImmutableArray();

    /// <summary>
    /// TValue? is Nullable&lt;TValue&gt; because of the struct constraint. The lambda's TValue
    /// result converts implicitly to it, so absence returns null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TValue? TryGetEnumFromAttribute<TValue>(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) where TValue : struct, IConvertible => TryGetIntrisicFromAttribute<TValue?>(xmlElement, propertyName, namespaceName, nsmgr, s => (TValue)Enum.ToObject(typeof(TValue), ulong.Parse(s)));

    /// <summary>
    /// The guard still runs on each item, so an empty item fails even though the attribute itself
    /// is optional.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<TValue>? TryGetStringEnumArrayFromAttribute<TValue>(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) where TValue : struct, IConvertible => TryGetIntrisicsFromAttribute<TValue>(xmlElement, propertyName, namespaceName, nsmgr, s => (TValue)Enum.Parse(typeof(TValue), Guard.Verify.IsNotEmptyOrNull(s, nameof(propertyName)), true))?.ToImmutableArray();

    /// <summary>
    /// The guard is applied to the whole text, so an attribute that is present but empty fails
    /// here, while a missing one returns null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TValue? TryGetStringEnumFromAttribute<TValue>(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) where TValue : struct, IConvertible => TryGetIntrisicFromAttribute<TValue?>(xmlElement, propertyName, namespaceName, nsmgr, s => (TValue)Enum.Parse(typeof(TValue), Guard.Verify.IsNotEmptyOrNull(s, nameof(propertyName)), true));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<Guid>? TryGetGuidArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<Guid>(xmlElement, propertyName, namespaceName, nsmgr, Guid.Parse)?.ToImmutableArray();

    /// <summary>
    /// Guid? as T keeps absence distinct from Guid.Empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Guid? TryGetGuidFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<Guid?>(xmlElement, propertyName, namespaceName, nsmgr, s => Guid.Parse(s));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<short>? TryGetInt16ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<short>(xmlElement, propertyName, namespaceName, nsmgr, short.Parse)?.ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short? TryGetInt16FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<short?>(xmlElement, propertyName, namespaceName, nsmgr, s => short.Parse(s));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<int>? TryGetInt32ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<int>(xmlElement, propertyName, namespaceName, nsmgr, int.Parse)?.ToImmutableArray();

    /// <summary>
    /// int? as T keeps absence distinct from an explicit "0".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int? TryGetInt32FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<int?>(xmlElement, propertyName, namespaceName, nsmgr, s => int.Parse(s));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<long>? TryGetInt64ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<long>(xmlElement, propertyName, namespaceName, nsmgr, long.Parse)?.ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long? TryGetInt64FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<long?>(xmlElement, propertyName, namespaceName, nsmgr, s => long.Parse(s));

    /// <summary>
    /// The pattern is not string value holds when ?.Value produced null, that is, when the
    /// attribute is missing; default(T) is then returned. The T? here is unconstrained, so it means
    /// default(T), which is null only for reference or Nullable types. This is why the value-type
    /// wrappers pass nullable type arguments. Present text, even "", goes straight to allocator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T? TryGetIntrisicFromAttribute<T>(this System.Xml.XmlElement xmlElement, string propertyName, string propertyPrefix, XmlNamespaceManager nsmgr, Func<string, T> allocator)
        => xmlElement.Attributes[propertyName]?.Value is not string value ? default : allocator.Invoke(value);

    /// <summary>
    /// Returns null when the attribute is missing; otherwise splits, trims and parses lazily, as
    /// GetIntrisicsFromAttribute does, without any guard.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IEnumerable<T>? TryGetIntrisicsFromAttribute<T>(this System.Xml.XmlElement xmlElement, string propertyName, string prefix, XmlNamespaceManager nsmgr, Func<string, T> allocator)
        => xmlElement.Attributes[propertyName]?.Value is not string value ? null : value.Split(',').Select(v => allocator.Invoke(v.Trim()));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<sbyte>? TryGetSByteArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<sbyte>(xmlElement, propertyName, namespaceName, nsmgr, sbyte.Parse)?.ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte? TryGetSByteFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<sbyte?>(xmlElement, propertyName, namespaceName, nsmgr, s => sbyte.Parse(s));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<float>? TryGetSingleArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<float>(xmlElement, propertyName, namespaceName, nsmgr, float.Parse)?.ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float? TryGetSingleFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<float?>(xmlElement, propertyName, namespaceName, nsmgr, s => float.Parse(s));

    /// <summary>
    /// A missing attribute yields null; an empty one yields a one-element array holding "".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<string>? TryGetStringArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<string>(xmlElement, propertyName, namespaceName, nsmgr, s => s)?.ToImmutableArray();

    /// <summary>
    /// T is string, so absence gives null, while a present empty attribute returns "", which the
    /// Get path would pass through its guard.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string? TryGetStringFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<string>(xmlElement, propertyName, namespaceName, nsmgr, s => s);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<TimeSpan>? TryGetTimeSpanArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<TimeSpan>(xmlElement, propertyName, namespaceName, nsmgr, s => TimeSpan.FromSeconds(double.Parse(s)))?.ToImmutableArray();

    /// <summary>
    /// Reads seconds as in the Get variant; absence gives null rather than TimeSpan.Zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? TryGetTimeSpanFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<TimeSpan?>(xmlElement, propertyName, namespaceName, nsmgr, s => TimeSpan.FromSeconds(double.Parse(s)));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<ushort>? TryGetUInt16ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<ushort>(xmlElement, propertyName, namespaceName, nsmgr, ushort.Parse)?.ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort? TryGetUInt16FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<ushort?>(xmlElement, propertyName, namespaceName, nsmgr, s => ushort.Parse(s));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<uint>? TryGetUInt32ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<uint>(xmlElement, propertyName, namespaceName, nsmgr, uint.Parse)?.ToImmutableArray();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint? TryGetUInt32FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<uint?>(xmlElement, propertyName, namespaceName, nsmgr, s => uint.Parse(s));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<ulong>? TryGetUInt64ArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<ulong>(xmlElement, propertyName, namespaceName, nsmgr, ulong.Parse)?.ToImmutableArray();

    /// <summary>
    /// ulong? as T; absence gives null, and digits beyond the ulong range throw OverflowException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong? TryGetUInt64FromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<ulong?>(xmlElement, propertyName, namespaceName, nsmgr, s => ulong.Parse(s));

    /// <summary>
    /// Same absolute-URI and comma rules as GetUriArrayFromAttribute, with null for a missing
    /// attribute.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Immutable.ImmutableArray<Uri>? TryGetUriArrayFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicsFromAttribute<Uri>(xmlElement, propertyName, namespaceName, nsmgr, s => new Uri(s))?.ToImmutableArray();

    /// <summary>
    /// T is Uri, a reference type, so default is already null without any nullable wrapper;
    /// relative text still throws UriFormatException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Uri? TryGetUriFromAttribute(this System.Xml.XmlElement xmlElement, string propertyName, string namespaceName, XmlNamespaceManager nsmgr) => TryGetIntrisicFromAttribute<Uri>(xmlElement, propertyName, namespaceName, nsmgr, s => new Uri(s));

    #endregion
}
