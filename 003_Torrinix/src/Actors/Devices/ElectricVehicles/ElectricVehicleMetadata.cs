using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// An immutable metadata-design implementation of <see cref="IElectricVehicleMetadata"/>.
/// XML root/local name is "ElectricVehicleMetadata".
/// </summary>
[XmlType(TypeName = "ElectricVehicleMetadata", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ElectricVehicleMetadata : Vertex, IElectricVehicleMetadata
{
    /// <summary>
    /// Creates a new initialized instance of an <see cref="ElectricVehicleMetadata"/>.
    /// </summary>
    /// <param name="batterySize">
    /// The battery size in kilowatt-hours (kWh).
    /// </param>
    /// <param name="brand">
    /// The brand of the vehicle.
    /// </param>
    /// <param name="chargingProtocol">
    /// The <see cref="EvDcChargingProtocol"/> of the vehicle.
    /// </param>
    /// <param name="id">
    /// The metadata instance identifier.
    /// </param>
    /// <param name="model">
    /// The model of the vehicle.
    /// </param>
    public ElectricVehicleMetadata
    (
        int              batterySize,
        string           brand,
        EvDcChargingProtocol chargingProtocol,
        Guid             id,
        string           model
    ): base(id)
    {
        BatterySize    = batterySize;
        Brand          = brand;
        ChargingProtocol = chargingProtocol;
        Model          = model;
    }

    /// <inheritdoc cref="ElectricVehicleMetadata(int,string,EvDcChargingProtocol,Guid,string)" />
    internal ElectricVehicleMetadata(JsonElement json) : base(json)
    {
        // All four members are required: each Get call throws on a missing property, so partial
        // metadata cannot be constructed from JSON.
        BatterySize      = json.GetInt32("batterySize");
        Brand            = json.GetString("brand");
        // The protocol is read as a string enum, matching WriteStringEnum in ToJson so that JSON
        // round-trips.
        ChargingProtocol = json.GetEvDcChargingProtocol("chargingProtocol");
        Model            = json.GetString("model");
    }

    /// <inheritdoc cref="ElectricVehicleMetadata(int,string,EvDcChargingProtocol,Guid,string)" />
    internal ElectricVehicleMetadata(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        BatterySize      = xmlElement.GetInt32FromElement("batterySize", defaultPrefix, nsmgr);
        Brand            = xmlElement.GetStringFromElement("brand", defaultPrefix, nsmgr);
        // The protocol element is looked up with defaultPrefix, like its sibling elements
        // batterySize, brand and model.
        ChargingProtocol = xmlElement.GetEvDcChargingProtocolFromElement("chargingProtocol", defaultPrefix, nsmgr);
        Model            = xmlElement.GetStringFromElement("model", defaultPrefix, nsmgr);
    }

    /// <inheritdoc cref="JsonSerializerExtensions.ToJson"/>
	public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members (such as the identifier) are written first, then these four; JSON readers
        // here look properties up by name, so the order matters only for output shape.
        base.ToJson(writer);
        writer.WriteInt32("batterySize", BatterySize);
        writer.WriteString("brand", Brand);
        writer.WriteStringEnum("chargingProtocol", ChargingProtocol);
        writer.WriteString("model", Model);
    }

    /// <inheritdoc cref="XmlSerializerExtensions.ToXmlAsync" />
	public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is opened in the 2030.5 namespace explicitly, because the null prefix lets
        // the writer choose one; attributes must be written before child elements, since an
        // XmlWriter cannot add attributes once content has started.
        await writer.WriteStartElementAsync(null, nameof (ElectricVehicleMetadata), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc cref="XmlSerializerExtensions.WriteXmlElementsAsync" />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Inherited vertex elements come before the vehicle fields; a schema-ordered reader would
        // depend on this sequence.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteInt32ToElementAsync("batterySize", null, null, BatterySize).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("brand", null, null, Brand).ConfigureAwait(false);
        // Written as the enum's string name so the XML reader, which uses the string-enum parser,
        // can read it back.
        await writer.WriteStringEnumToElementAsync("chargingProtocol", null, null, ChargingProtocol).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("model", null, null, Model).ConfigureAwait(false);
    }

    [JsonPropertyName("batterySize"),
     XmlElement("batterySize")]
    public int BatterySize { get; init; }

    [JsonPropertyName("brand"),
     XmlElement("brand")]
    public string Brand { get; init; }

    [JsonPropertyName("chargingProtocol"),
     XmlElement("chargingProtocol")]
    public EvDcChargingProtocol ChargingProtocol { get; init; }

    [JsonPropertyName("model"),
     XmlElement("model")]
    public string Model { get; init; }

    /// <summary>
    /// The type discriminator that allows vertices to determine their concrete record type for serialization.
    /// </summary>
    [JsonPropertyName("pk"),
     XmlElement("pk")]
    public override string Type => "Actors/Devices/ElectricVehicles/ElectricVehicleMetadata";

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(ElectricVehicleMetadata));
        builder.Append(" { ");
        // PrintMembers always returns true, so the output takes the form "ElectricVehicleMetadata
        // { ..., Model = X }".
        if (PrintMembers(builder)) builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
            builder.Append(", ");

        builder.Append("BatterySize = ");
        builder.Append(BatterySize);
        builder.Append(", Brand = ");
        builder.Append(Brand);
        builder.Append(", ChargingProtocol = ");
        builder.Append(ChargingProtocol);
        builder.Append(", Model = ");
        builder.Append(Model);

        return true;
    }
}
