/*
 * Models a device-controller actor that adds an optional component configuration to the state of
 * EdgeDeviceController. The JSON constructor lets the base read its fields first and then reads
 * "configuration". ToJson writes the base fields and then appends the same key. ToString, Equals
 * and GetHashCode each fold Configuration into the base result.
 */
#pragma warning disable // Disable all warnings

using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

using JsonISerializable = System.Text.Json.Serialization.IJsonOnSerializing;
using JsonDSerializable = System.Text.Json.Serialization.IJsonOnDeserialized;
using Torrinix.Graph.Vertices;
using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

/// <summary>
/// Represents an actor (device extension) that controls a uninterruptible power supply.
/// </summary>
public sealed record UninterruptiblePowerSupplyController : EdgeDeviceController,
    IUninterruptiblePowerSupply
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UninterruptiblePowerSupplyController);

    /// <summary>
    /// Json -> ctor.
    /// </summary>
    internal UninterruptiblePowerSupplyController(JsonElement json) :
        base(json)
    {
        Configuration = json.TryGetComponentConfiguration("configuration");
    }

    /// <summary>
    /// Json serialize.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        writer.SafeWriteObject("configuration", this.Configuration);
    }

    [System.Text.Json.Serialization.JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply";

    [System.Text.Json.Serialization.JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration? Configuration { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(UninterruptiblePowerSupplyController));
        builder.Append(" { ");
        // PrintMembers here always returns true, so the output ends with a space before the
        // closing brace, as in "... Configuration = X }".
        if (this.PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A comma is added only when the base printed something; otherwise Configuration is the
        // first member shown.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("Configuration");
        builder.Append(" = ");
        builder.Append(this.Configuration);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Combines the base hash with the configuration hash, so records that Equals treats as
        // equal hash alike. A null Configuration contributes 0, and the multiplication wraps
        // silently in the default unchecked context.
        return base.GetHashCode() * -1521134295 + EqualityComparer<IComponentConfiguration?>.Default.GetHashCode(this.Configuration!);
    }

    /// <inheritdoc />
    public bool Equals(UninterruptiblePowerSupplyController? other)
    {
        // Two instances are equal only when the base state and the Configuration comparison both
        // match, which pairs with GetHashCode.
        return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<IComponentConfiguration?>.Default.Equals(this.Configuration, other.Configuration));
    }

    /// <inheritdoc />
    private UninterruptiblePowerSupplyController(UninterruptiblePowerSupplyController original) :
        base(original)
    {
        // Only the reference is copied, so a copy made with a with-expression shares the same
        // configuration object as the original.
        this.Configuration = original.Configuration;
    }

}
