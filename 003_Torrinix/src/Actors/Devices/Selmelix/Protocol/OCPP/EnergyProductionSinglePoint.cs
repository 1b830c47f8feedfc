/*
 * Holds one energy reading and converts it to and from JSON and to and from XML in the 2030.5
 * namespace. The reading has a required start and end time as long values and two optional double
 * amounts. Two companion static classes are the public entry points for reading. They wrap the
 * internal JsonElement and XmlElement constructors and pass them, as static lambdas or method
 * groups, to shared object and array helpers. Writing goes through ToJson and ToXmlAsync on the
 * instance. Equality, hashing, printing and copying are written out by hand over the same four
 * values, so a new property must be added to each of them and to both readers and writers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// The XmlType name and namespace match the element name and namespace that ToXmlAsync writes by
/// hand, so the two must be kept in step.
/// </summary>
[XmlType("EnergyProductionSinglePoint", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record EnergyProductionSinglePoint : IEnergyProductionSinglePoint, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<EnergyProductionSinglePoint>
{
    /// <summary>
    /// This is always this exact type because the record is sealed. Equals compares it, and
    /// GetHashCode folds its hash in as the first term.
    /// </summary>
    private Type EqualityContract => typeof(EnergyProductionSinglePoint);

    /// <summary>
    /// The dates come first and the two amounts default to null, so new(10, 5) gives a point with
    /// both amounts missing. EndDate comes before StartDate in the argument order.
    /// </summary>
    public EnergyProductionSinglePoint(long endDate, long startDate, double? inValue = default, double? outValue = default)
    {
        EndDate = endDate;
        InValue = inValue;
        OutValue = outValue;
        StartDate = startDate;
    }

    /// <summary>
    /// Reads the two dates through the Get accessors and the two amounts through TryGet ones that
    /// may yield null, which matches the nullable property types. The property names are the lower
    /// camel case ones that ToJson writes.
    /// </summary>
    internal EnergyProductionSinglePoint(JsonElement json)
    {
        EndDate = json.GetInt64("endDate");
        InValue = json.TryGetDouble("inValue");
        OutValue = json.TryGetDouble("outValue");
        StartDate = json.GetInt64("startDate");
    }

    /// <summary>
    /// defaultPrefix and nsmgr are used to resolve each child element name. When callers pass null,
    /// the XML serializer class below fills them with "ns" and a manager bound to the 2030.5
    /// namespace.
    /// </summary>
    internal EnergyProductionSinglePoint(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        EndDate = xmlElement.GetInt64FromElement("endDate", defaultPrefix, nsmgr);
        InValue = xmlElement.TryGetDoubleFromElement("inValue", defaultPrefix, nsmgr);
        OutValue = xmlElement.TryGetDoubleFromElement("outValue", defaultPrefix, nsmgr);
        StartDate = xmlElement.GetInt64FromElement("startDate", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the four properties and not the surrounding braces, so the caller must already
    /// have opened a JSON object. Utf8JsonWriter rejects property names written outside an object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteInt64("endDate", EndDate);
        writer.SafeWriteDouble("inValue", InValue);
        writer.SafeWriteDouble("outValue", OutValue);
        writer.WriteInt64("startDate", StartDate);
    }

    /// <summary>
    /// Wraps the child elements in an element with the same name and namespace as the XmlType
    /// attribute. Attributes are written before elements because XmlWriter cannot add attributes
    /// once element content has started.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(
            prefix: null,
            localName: "EnergyProductionSinglePoint",
            ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type has no XML attributes, so this completes at once. ToXmlAsync still calls it to keep
    /// its attribute-then-element sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// The child order is endDate, inValue, outValue, startDate, the same order that ToJson uses.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteInt64ToElementAsync("endDate", null, null, EndDate).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("inValue", null, null, InValue).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("outValue", null, null, OutValue).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("startDate", null, null, StartDate).ConfigureAwait(false);
    }

    /// <summary>
    /// Required.
    /// </summary>
    [JsonPropertyName("endDate")]
    [XmlElement("endDate")]
    public long EndDate { get; init; }

    /// <summary>
    /// Optional and may be null, unlike the two dates.
    /// </summary>
    [JsonPropertyName("inValue")]
    [XmlElement("inValue")]
    public double? InValue { get; init; }

    [JsonPropertyName("outValue")]
    [XmlElement("outValue")]
    public double? OutValue { get; init; }

    /// <summary>
    /// Required.
    /// </summary>
    [JsonPropertyName("startDate")]
    [XmlElement("startDate")]
    public long StartDate { get; init; }

    /// <summary>
    /// For new(10, 5, 1.5) this produces "EnergyProductionSinglePoint { EndDate = 10, InValue =
    /// 1.5, OutValue = , StartDate = 5 }", with numbers formatted in the current culture. A null
    /// amount prints as nothing after its equals sign.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(EnergyProductionSinglePoint));
        builder.Append(" { ");
        // PrintMembers always returns true, so the space before the closing brace is always added.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException, instead of overflowing the stack, when
        // printing runs with too little stack left.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("EndDate = ");
        builder.Append(EndDate);
        builder.Append(", InValue = ");
        // A null double? binds to Append(object), which appends nothing for null.
        builder.Append(InValue);
        builder.Append(", OutValue = ");
        builder.Append(OutValue);
        builder.Append(", StartDate = ");
        builder.Append(StartDate);
        return true;
    }

    public override int GetHashCode()
    {
        // Starts from the type's hash and then, for each value in declaration order, multiplies
        // the running total by -1521134295 and adds that value's hash. It uses the same five
        // inputs as Equals, so equal points get equal hashes.
        return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<long>.Default.GetHashCode(EndDate)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(InValue)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(OutValue)) * -1521134295 + EqualityComparer<long>.Default.GetHashCode(StartDate);
    }

    public bool Equals(EnergyProductionSinglePoint? other)
    {
        // The same reference returns true at once; otherwise all four values must match.
        // EqualityComparer on double? treats two nulls as equal and, through double.Equals, treats
        // two NaN amounts as equal, unlike the == operator.
        return ReferenceEquals(this, other) || other is not null && EqualityContract == other.EqualityContract && EqualityComparer<long>.Default.Equals(EndDate, other.EndDate) && EqualityComparer<double?>.Default.Equals(InValue, other.InValue) && EqualityComparer<double?>.Default.Equals(OutValue, other.OutValue) && EqualityComparer<long>.Default.Equals(StartDate, other.StartDate);
    }

    /// <summary>
    /// Copies all four values. A with expression on this sealed record starts from this copy and
    /// then applies its own init assignments.
    /// </summary>
    private EnergyProductionSinglePoint(EnergyProductionSinglePoint original)
    {
        EndDate = original.EndDate;
        InValue = original.InValue;
        OutValue = original.OutValue;
        StartDate = original.StartDate;
    }
}

/// <summary>
/// Public JSON entry points. Only the single-argument method calls the internal constructor; every
/// other method reuses it through a static lambda that captures nothing.
/// </summary>
public static class EnergyProductionSinglePointJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionSinglePoint GetEnergyProductionSinglePoint(this JsonElement element)
    {
        return new EnergyProductionSinglePoint(element);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionSinglePoint GetEnergyProductionSinglePoint(this JsonElement element, string propertyName)
    {
        // GetObject and TryGetObject look up propertyName and apply the lambda to its value. The
        // Try form below returns a nullable point.
        return element.GetObject(propertyName, static json => json.GetEnergyProductionSinglePoint());
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionSinglePoint? TryGetEnergyProductionSinglePoint(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static json => json.GetEnergyProductionSinglePoint());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionSinglePoint?> GetEnergyProductionSinglePointArray(this JsonElement element)
    {
        // The Get array forms return a list whose items are typed nullable, while the Try form
        // below returns a nullable list of non-null items.
        return element.GetObjectArray(static json => json.GetEnergyProductionSinglePoint());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionSinglePoint?> GetEnergyProductionSinglePointArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static json => json.GetEnergyProductionSinglePoint());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionSinglePoint>? TryGetEnergyProductionSinglePointArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static json => json.GetEnergyProductionSinglePoint());
    }
}
/// <summary>
/// Public XML entry points. When defaultPrefix or nsmgr is null, each method substitutes "ns" and a
/// manager from DefaultNamespaceManager that maps "ns" to the 2030.5 namespace.
/// DefaultNamespaceManager is called again on each such call, so callers can pass one manager to
/// reuse it.
/// </summary>
public static class EnergyProductionSinglePointXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionSinglePoint GetEnergyProductionSinglePointFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Both fallbacks must agree, because the prefix "ns" resolves only through the default
        // manager that binds that same prefix.
        return new EnergyProductionSinglePoint(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionSinglePoint GetEnergyProductionSinglePointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The helper receives the resolved prefix and manager together with the single-element
        // method as a method group, which it uses to build each point.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyProductionSinglePointFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionSinglePoint? TryGetEnergyProductionSinglePointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyProductionSinglePointFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionSinglePoint?> GetEnergyProductionSinglePointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyProductionSinglePointFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionSinglePoint>? TryGetEnergyProductionSinglePointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyProductionSinglePointFromElement);
    }
}
