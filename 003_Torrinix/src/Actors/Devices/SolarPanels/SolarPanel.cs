/*
 * Models a solar panel device as an immutable record that adds an optional component configuration
 * to the edge-device state it inherits. It can be built from explicit values, from a JsonElement
 * or from an XmlElement, and each route sets Configuration after the base constructor has run.
 * Writing mirrors reading: base members go first, then the configuration under the name
 * "configuration". Printing, hashing and equality include Configuration alongside the base
 * members. The hash multiplies the base hash by -1521134295 and adds the configuration hash, which
 * is 0 when Configuration is null.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

[XmlType(TypeName = "SolarPanel", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SolarPanel : EdgeDevice, ISolarPanel
{
    /// <summary>
    /// Used by System.Text.Json for deserialization. Every parameter after ownerId is optional, and
    /// configuration is the only one not handed to the base constructor.
    /// </summary>
    [JsonConstructor]
    public SolarPanel(
        Guid id,
        string name,
        Guid ownerId,
        IComponentConfiguration? configuration = default,
        string? description = default,
        IEnumerable<string>? hashTags = default,
        bool? isRemoved = default,
        DateTimeOffset? removedDate = default,
        IRoleScopes? roleScopes = default)
        : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
        => Configuration = configuration;

    internal SolarPanel(JsonElement json)
        : base(json)
        => Configuration = json.TryGetComponentConfiguration("configuration");

    internal SolarPanel(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
        => Configuration = xmlElement.TryGetComponentConfigurationFromElement("configuration", "", nsmgr);

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteObject("configuration", Configuration);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must be written before child elements because XmlWriter accepts attributes
        // only while the start tag is still open, so swapping the two calls below would throw.
        await writer.WriteStartElementAsync(default, nameof(SolarPanel), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("configuration", default, default, Configuration).ConfigureAwait(false);
    }

    /// <summary>
    /// SolarPanelController returns this same fixed string, so both types write the same "pk"
    /// value.
    /// </summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Devices/SolarPanels/SolarPanel";

    [JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration? Configuration { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append(nameof(SolarPanel));
        builder.Append(" { ");
        if (PrintMembers(builder)) builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        if (base.PrintMembers(builder)) builder.Append(", ");
        builder.Append($"{nameof(Configuration)} = ");
        builder.Append($"{Configuration}");

        // Returning true makes ToString always add a space before the closing brace. With a null
        // Configuration the interpolation yields an empty string, giving "... Configuration =  }".
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<IComponentConfiguration?>.Default.GetHashCode(Configuration);

    /// <inheritdoc />
    public bool Equals(SolarPanel? other)
        => ReferenceEquals(this, other) ||
        base.Equals(other) &&
        EqualityComparer<IComponentConfiguration?>.Default.Equals(Configuration, other!.Configuration);
}
