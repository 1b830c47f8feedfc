/*
 * An immutable record of eight optional device-telemetry lists that can be built from arguments,
 * from a JsonElement or from an XmlElement, and written back to JSON or XML under the same short
 * keys ("ess", "ev", "pv", "temp" and so on). The JSON and XML constructors each read the eight
 * keys that ToJson and WriteXmlElementsAsync write, so a key renamed in one place must be renamed
 * in all four, plus the property attributes. Equals and GetHashCode replace the record defaults so
 * that lists compare by content rather than by reference. The static class below exposes
 * JsonElement extension methods that all end in the internal JSON constructor.
 */
#nullable enable
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Components;

[XmlType(TypeName = "SelmelixTelemetry", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixTelemetry : ISelmelixTelemetry, IGraphSerializable, IXmlSerialize, IJsonSerialize, System.IEquatable<SelmelixTelemetry>
{
    /// <summary>
    /// Each non-null sequence is snapshotted with ToImmutableArray, so later changes to the
    /// caller's collection do not show through. A null argument leaves its property null. For
    /// example, passing a two-item list for buttons gives Buttons.Count == 2, and omitting it gives
    /// Buttons == null. Boxed ImmutableArray&lt;T&gt; implements IReadOnlyList&lt;T&gt;, which is
    /// why the `as` casts succeed.
    /// </summary>
    public SelmelixTelemetry(
        IEnumerable<IActiveControlTelemetry>? activeControls = default,
        IEnumerable<IEnergyStorageSystem>? battery = default,
        IEnumerable<IButton>? buttons = default,
        IEnumerable<IElectricVehicleState>? electricVehicle = default,
        IEnumerable<IFanCollection>? fans = default,
        IEnumerable<IPhotoVoltaic>? photoVoltaic = default,
        IEnumerable<IPuc>? pucs = default,
        IEnumerable<ITemperature>? temperature = default)
    {
        ActiveControls = activeControls?.ToImmutableArray() as IReadOnlyList<IActiveControlTelemetry>;
        Buttons = buttons?.ToImmutableArray() as IReadOnlyList<IButton>;
        Battery = battery?.ToImmutableArray() as IReadOnlyList<IEnergyStorageSystem>;
        ElectricVehicle = electricVehicle?.ToImmutableArray() as IReadOnlyList<IElectricVehicleState>;
        Fans = fans?.ToImmutableArray() as IReadOnlyList<IFanCollection>;
        PhotoVoltaic = photoVoltaic?.ToImmutableArray() as IReadOnlyList<IPhotoVoltaic>;
        Pucs = pucs?.ToImmutableArray() as IReadOnlyList<IPuc>;
        Temperature = temperature?.ToImmutableArray() as IReadOnlyList<ITemperature>;
    }

    /// <summary>
    /// Looks up each list by the same property name that ToJson writes and that the
    /// JsonPropertyName attributes declare. The read order differs from the write order, which is
    /// harmless because lookup is by name.
    /// </summary>
    internal SelmelixTelemetry(JsonElement json)
    {
        ActiveControls = Controls.ActiveControlTelemetryJsonSerializer.TryGetActiveControlTelemetryArray(json, "activeControls");
        Battery = EnergyStorageSystemJsonSerializer.TryGetEnergyStorageSystemArray(json, "ess");
        Buttons = ButtonJsonSerializer.TryGetButtonArray(json, "buttons");
        ElectricVehicle = ElectricVehicleStateJsonSerializer.TryGetElectricVehicleStateArray(json, "ev");
        Fans = FanCollectionJsonSerializer.TryGetFanCollectionArray(json, "fans");
        PhotoVoltaic = PhotoVoltaicJsonSerializer.TryGetPhotoVoltaicArray(json, "pv");
        Pucs = PucJsonSerializer.TryGetPucArray(json, "pucs");
        Temperature = TemperatureJsonSerializer.TryGetTemperatureArray(json, "temp");
    }

    /// <summary>
    /// Reads each list from a child element named like the XmlElement attributes, resolving names
    /// through nsmgr with an empty prefix.
    /// </summary>
    internal SelmelixTelemetry(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        ActiveControls = Controls.ActiveControlTelemetryXmlSerializer.TryGetActiveControlTelemetryArrayFromElement(xmlElement, "activeControls", String.Empty, nsmgr);
        Battery = EnergyStorageSystemXmlSerializer.TryGetEnergyStorageSystemArrayFromElement(xmlElement, "ess", String.Empty, nsmgr);
        Buttons = ButtonXmlSerializer.TryGetButtonArrayFromElement(xmlElement, "buttons", String.Empty, nsmgr);
        ElectricVehicle = ElectricVehicleStateXmlSerializer.TryGetElectricVehicleStateArrayFromElement(xmlElement, "ev", String.Empty, nsmgr);
        Fans = FanCollectionXmlSerializer.TryGetFanCollectionArrayFromElement(xmlElement, "fans", String.Empty, nsmgr);
        PhotoVoltaic = PhotoVoltaicXmlSerializer.TryGetPhotoVoltaicArrayFromElement(xmlElement, "pv", String.Empty, nsmgr);
        Pucs = PucXmlSerializer.TryGetPucArrayFromElement(xmlElement, "pucs", String.Empty, nsmgr);
        Temperature = TemperatureXmlSerializer.TryGetTemperatureArrayFromElement(xmlElement, "temp", String.Empty, nsmgr);
    }

    /// <summary>
    /// Writes only the eight name/array pairs and never starts or ends an object, so the caller
    /// must already have a JSON object open on the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteObjectArray("activeControls", ActiveControls);
        writer.SafeWriteObjectArray("buttons", Buttons);
        writer.SafeWriteObjectArray("ess", Battery);
        writer.SafeWriteObjectArray("ev", ElectricVehicle);
        writer.SafeWriteObjectArray("fans", Fans);
        writer.SafeWriteObjectArray("pucs", Pucs);
        writer.SafeWriteObjectArray("pv", PhotoVoltaic);
        writer.SafeWriteObjectArray("temp", Temperature);
    }

    /// <summary>
    /// The wrapper element name and namespace match the XmlType attribute on the record. Attributes
    /// must be written before any child element, because XmlWriter accepts attributes only directly
    /// after a start tag.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "SelmelixTelemetry", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// The record has no XML attributes, so this returns an already completed task without
    /// allocating.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Emits the eight lists as child elements in a fixed order, passing default for prefix and
    /// namespace.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {

        await writer.SafeWriteObjectArrayToElementAsync("activeControls", default, default, ActiveControls).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("buttons", default, default, Buttons).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("ess", default, default, Battery).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("ev", default, default, ElectricVehicle).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("fans", default, default, Fans).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("pucs", default, default, Pucs).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("pv", default, default, PhotoVoltaic).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("temp", default, default, Temperature).ConfigureAwait(false);
    }

    /// <summary>
    /// Each list property carries the same short name for JSON and XML, and that name must stay
    /// identical to the strings used in the constructors and writers.
    /// </summary>
    [JsonPropertyName("activeControls")]
    [XmlElement("activeControls")]
    public IReadOnlyList<IActiveControlTelemetry>? ActiveControls { get; init; }

    [JsonPropertyName("buttons")]
    [XmlElement(ElementName = "buttons")]
    public IReadOnlyList<IButton>? Buttons { get; init; }

    [JsonPropertyName("ess")]
    [XmlElement(ElementName = "ess")]
    public IReadOnlyList<IEnergyStorageSystem>? Battery { get; init; }

    [JsonPropertyName("ev")]
    [XmlElement(ElementName = "ev")]
    public IReadOnlyList<IElectricVehicleState>? ElectricVehicle { get; init; }

    [JsonPropertyName("fans")]
    [XmlElement(ElementName = "fans")]
    public IReadOnlyList<IFanCollection>? Fans { get; init; }

    [JsonPropertyName("pucs")]
    [XmlElement(ElementName = "pucs")]
    public IReadOnlyList<IPuc>? Pucs { get; init; }

    [JsonPropertyName("pv")]
    [XmlElement(ElementName = "pv")]
    public IReadOnlyList<IPhotoVoltaic>? PhotoVoltaic { get; init; }

    [JsonPropertyName("temp")]
    [XmlElement(ElementName = "temp")]
    public IReadOnlyList<ITemperature>? Temperature { get; init; }

    /// <summary>
    /// Replaces the record's generated equality, which would compare the list references. Two
    /// instances parsed from identical JSON hold different arrays and would otherwise be unequal.
    /// Comparison stops at the first list whose elements differ in value or order.
    /// </summary>
    public bool Equals(SelmelixTelemetry? other)
    {
        if (other is null)
            return false;

        if (!this.ActiveControls.AreSequenceEqual(other.ActiveControls))
            return false;

        if (!this.Buttons.AreSequenceEqual(other.Buttons))
            return false;

        if (!this.Battery.AreSequenceEqual(other.Battery))
            return false;

        if (!this.ElectricVehicle.AreSequenceEqual(other.ElectricVehicle))
            return false;

        if (!this.Fans.AreSequenceEqual(other.Fans))
            return false;

        if (!this.Pucs.AreSequenceEqual(other.Pucs))
            return false;

        if (!this.PhotoVoltaic.AreSequenceEqual(other.PhotoVoltaic))
            return false;

        if (!this.Temperature.AreSequenceEqual(other.Temperature))
            return false;

        return true;
    }

    /// <summary>
    /// Sums the per-list sequence hashes, so instances that Equals calls equal get equal hashes.
    /// The sum wraps on overflow in the default unchecked context.
    /// </summary>
    override public int GetHashCode()
    {
        return
            this.ActiveControls.GetSequentalHashCode() +
            this.Buttons.GetSequentalHashCode() +
            this.Battery.GetSequentalHashCode() +
            this.ElectricVehicle.GetSequentalHashCode() +
            this.Fans.GetSequentalHashCode() +
            this.Pucs.GetSequentalHashCode() +
            this.PhotoVoltaic.GetSequentalHashCode() +
            this.Temperature.GetSequentalHashCode();
    }

    /// <summary>
    /// Produces the same shape as a generated record ToString, for example "SelmelixTelemetry {
    /// ActiveControls = …, Temperature = … }", with a trailing space added because PrintMembers
    /// returns true.
    /// </summary>
    override public string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("SelmelixTelemetry");
        sb.Append(" { ");
        if (PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// EnsureSufficientExecutionStack throws InsufficientExecutionStackException instead of
    /// overflowing the stack when nested telemetry makes printing recurse too deeply. Lists go
    /// through StringBuilder.Append(object), which appends the list's own ToString rather than its
    /// elements, and appends nothing for null, giving for example "Buttons = , Battery = …".
    /// </summary>
    private bool PrintMembers(StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("ActiveControls = ");
        builder.Append(ActiveControls);
        builder.Append(", Buttons = ");
        builder.Append(Buttons);
        builder.Append(", Battery = ");
        builder.Append(Battery);
        builder.Append(", ElectricVehicle = ");
        builder.Append(ElectricVehicle);
        builder.Append(", Fans = ");
        builder.Append(Fans);
        builder.Append(", Pucs = ");
        builder.Append(Pucs);
        builder.Append(", PhotoVoltaic = ");
        builder.Append(PhotoVoltaic);
        builder.Append(", Temperature = ");
        builder.Append(Temperature);
        return true;
    }

    /// <summary>
    /// The copy constructor used by `with` expressions. It copies the eight list references, so the
    /// copy and the original share the same list instances.
    /// </summary>
    private SelmelixTelemetry(SelmelixTelemetry original)
    {
        this.ActiveControls = original.ActiveControls;
        this.Buttons = original.Buttons;
        this.Battery = original.Battery;
        this.ElectricVehicle = original.ElectricVehicle;
        this.Fans = original.Fans;
        this.Pucs = original.Pucs;
        this.PhotoVoltaic = original.PhotoVoltaic;
        this.Temperature = original.Temperature;
    }



}


/// <summary>
/// Extension methods that turn a JsonElement, or a named property of one, into SelmelixTelemetry
/// instances by way of the internal JSON constructor.
/// </summary>
public static class SelmelixTelemetryJsonSerializer
{
    /// <summary>
    /// The element itself must be the telemetry object, because its eight keys are read directly
    /// from it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTelemetry GetSelmelixTelemetry(this JsonElement element)
        => new SelmelixTelemetry(element);

    /// <summary>
    /// GetObject is the required form for the named property, while TryGetSelmelixTelemetry below
    /// returns null when the property is absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTelemetry GetSelmelixTelemetry(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetSelmelixTelemetry);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTelemetry? TryGetSelmelixTelemetry(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSelmelixTelemetry);

    /// <summary>
    /// Maps each item of the array element through GetSelmelixTelemetry, in array order.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTelemetry> GetSelmelixTelemetryArray(this JsonElement element)
        => element.GetObjectArray(GetSelmelixTelemetry);

    /// <summary>
    /// Like the overload above, but first reads the array from the named property of the element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTelemetry> GetSelmelixTelemetryArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSelmelixTelemetry);

    /// <summary>
    /// The nullable counterpart of the named-property array overload, following the same Get/TryGet
    /// split that the summary above describes for single objects.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTelemetry>? TryGetSelmelixTelemetryArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixTelemetry);
}
