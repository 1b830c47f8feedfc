using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Represents a dated energy measurement containing date and energy value.
/// </summary>
[XmlType(TypeName = "EnergyProductionPoint", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record EnergyProductionPoint : IEnergyProductionPoint, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Initializes a new instance of the <see cref="EnergyProductionPoint"/> record.
    /// </summary>
    /// <param name="date">Date of the energy measurement (seconds since epoch, UTC).</param>
    /// <param name="energy">Energy value in Watt-hours (Wh).</param>
    public EnergyProductionPoint(long date, double energy)
    {
        // The record keeps the values exactly as given; no range check is made, so a negative date
        // or energy is stored unchanged.
        Date = date;
        Energy = energy;
    }

    /// <summary>
    /// Constructs an instance by deserializing from a JSON element.
    /// </summary>
    /// <param name="json">The JSON element to deserialize from.</param>
    internal EnergyProductionPoint(JsonElement json)
    {
        // Both properties are required here; the Get helpers are used rather than TryGet, so a
        // reading without a date or energy does not produce a point with a zero default.
        Date = json.GetInt64("date");
        Energy = json.GetDouble("energy");
    }
        
    /// <summary>
    /// Constructs an instance by deserializing from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to deserialize from.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    internal EnergyProductionPoint(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Date stays in whole seconds since the epoch, for example 1700000000, and is kept as long
        // so values past the 32-bit limit in 2038 still fit.
        Date = xmlElement.GetInt64FromElement("date", defaultPrefix, nsmgr);
        // Energy is read as a double in watt-hours, so fractional values such as 1234.5 Wh are
        // kept as given rather than rounded.
        Energy = xmlElement.GetDoubleFromElement("energy", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Serializes this instance to JSON.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Only the two properties are written, with no start or end object, so the caller owns the
        // enclosing object braces and can embed these fields in a larger object.
        writer.WriteInt64("date", Date);
        writer.WriteDouble("energy", Energy);
    }

    /// <summary>
    /// Serializes this instance to an XML writer: starts the root element, writes attributes, elements, and ends the element.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The root element is written in the smart-energy namespace with no prefix, matching the
        // XmlType namespace and the "ns" default used when reading, so a document written here can
        // be read back by GetEnergyProductionPointFromElement without a caller-supplied namespace
        // manager.
        await writer.WriteStartElementAsync(null, "EnergyProductionPoint", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because an XmlWriter cannot add
        // attributes once element content has started; keep this order if attributes are ever
        // added.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Ends only the element started above, so the writer is left positioned for a sibling,
        // which lets array writers call ToXmlAsync once per point.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes XML attributes to the current element if this type has any XML attributes.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    /// <summary>
    /// Writes XML child elements to the current element, without writing the element start and end tags.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Child elements pass null prefix and namespace, so they inherit the default namespace
        // declared on the root element by ToXmlAsync; calling this method on its own under an
        // element in another namespace would place date and energy in that namespace instead.
        await writer.WriteInt64ToElementAsync("date", null, null, Date).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("energy", null, null, Energy).ConfigureAwait(false);
    }

    /// <summary>
    /// Date of the energy measurement (seconds since epoch, UTC).
    /// </summary>
    [JsonPropertyName("date")]
    [XmlElement("date")]
    public long Date { get; init; }

    /// <summary>
    /// Energy value in Watt-hours (Wh).
    /// </summary>
    [JsonPropertyName("energy")]
    [XmlElement("energy")]
    public double Energy { get; init; }
}

/// <summary>
/// Extension methods for deserializing EnergyProductionPoint objects from JSON.
/// </summary>
public static class EnergyProductionPointJsonSerializer
{
    /// <summary>
    /// Gets a EnergyProductionPoint object from the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionPoint GetEnergyProductionPoint(this JsonElement element) => new(element);

    /// <summary>
    /// Gets a EnergyProductionPoint object from a property of the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionPoint GetEnergyProductionPoint(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static e => e.GetEnergyProductionPoint());

    /// <summary>
    /// Tries to get a EnergyProductionPoint object from a property of the current JSON element.
    /// Returns <c>null</c> if the property is missing or null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionPoint? TryGetEnergyProductionPoint(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static e => e.GetEnergyProductionPoint());

    /// <summary>
    /// Gets an array of EnergyProductionPoint objects from the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionPoint> GetEnergyProductionPointArray(this JsonElement element)
        => element.GetObjectArray(static e => e.GetEnergyProductionPoint());

    /// <summary>
    /// Gets an array of EnergyProductionPoint objects from a property of the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionPoint> GetEnergyProductionPointArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static e => e.GetEnergyProductionPoint());

    /// <summary>
    /// Tries to get an array of EnergyProductionPoint objects from a property of the current JSON element.
    /// Returns <c>null</c> if the property is missing or null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionPoint> TryGetEnergyProductionPointArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static e => e.GetEnergyProductionPoint());
}

/// <summary>
/// Extension methods for deserializing EnergyProductionPoint objects from XML.
/// </summary>
public static class EnergyProductionPointXmlSerializer
{
    /// <summary>
    /// Gets a EnergyProductionPoint object from an XML element's content.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionPoint GetEnergyProductionPointFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Gets a EnergyProductionPoint object from a child element's content.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionPoint GetEnergyProductionPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyProductionPointFromElement);

    /// <summary>
    /// Tries to get a EnergyProductionPoint object from a child element's content.
    /// Returns <c>null</c> if the element is missing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionPoint? TryGetEnergyProductionPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyProductionPointFromElement);

    /// <summary>
    /// Gets an array of EnergyProductionPoint objects from a child element's content.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionPoint> GetEnergyProductionPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyProductionPointFromElement);

    /// <summary>
    /// Tries to get an array of EnergyProductionPoint objects from a child element's content.
    /// Returns <c>null</c> if the element is missing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionPoint> TryGetEnergyProductionPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyProductionPointFromElement);
}
