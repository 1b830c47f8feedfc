#pragma warning disable // Disable all warnings

using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

using JsonISerializable = System.Text.Json.Serialization.IJsonOnSerializing;
using JsonDSerializable = System.Text.Json.Serialization.IJsonOnDeserialized;
using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

/// <summary>
/// Represents an actor (device extension) that controls a uninterruptible power supply.
/// </summary>
/// <remarks>
/// Construct an instance of this graph data model that represents an actor
/// that controls a uninterruptible power supply.
/// <br/>
/// </remarks>
/// <param name="name">
/// Reference <see cref="IVertex.Name"/> documentation.
/// </param>
/// <param name="configuration">
/// Reference <see cref="IConfigurableComponent.Configuration"/> documentation.
/// </param>
/// <param name="description">
/// Reference <see cref="IVertex.Description"/> documentation.
/// </param>
/// <param name="hashTags">
/// Reference <see cref="IVertex.HashTags"/> documentation.
/// </param>
/// <param name="isRemoved">
/// Reference <see cref="IVertex.IsRemoved"/> documentation.
/// </param>
/// <param name="removedDate">
/// Reference <see cref="IVertex.RemovedDate"/> documentation.
/// </param>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UninterruptiblePowerSupplyDefinition")]
public sealed record UninterruptiblePowerSupplyDefinition : VirtualActorDefinition,
    IUninterruptiblePowerSupplyDefinition
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UninterruptiblePowerSupplyDefinition);
    /// <summary>
    /// The definition has no id or owner, unlike the device, and the configuration is the only
    /// value this type adds over its base.
    /// </summary>
    public UninterruptiblePowerSupplyDefinition(
        string name,
        IComponentConfiguration? configuration = null,
        string? description = null,
        IEnumerable<string>? hashTags = null,
        bool? isRemoved = null,
        DateTimeOffset? removedDate = null) :
        base(
            name,
            description,
            hashTags,
            isRemoved,
            removedDate)
    {
        Configuration = configuration;
    }

    /// <summary>
    /// Json -> ctor.
    /// </summary>
    internal UninterruptiblePowerSupplyDefinition(JsonElement json) :
        base(json)
    {
        // The configuration is optional in JSON; when the "configuration" property is absent this
        // property is left null rather than failing the whole read.
        Configuration = json.TryGetComponentConfiguration("configuration");
    }

    /// <summary>
    /// Xml -> ctor.
    /// </summary>
    internal UninterruptiblePowerSupplyDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement, defaultPrefix, nsmgr)
    {
        // The child element is looked up with the defaultPrefix passed in, so it is found in the
        // default namespace that the writer gives it.
        Configuration = xmlElement.TryGetComponentConfigurationFromElement("configuration", defaultPrefix, nsmgr);
    }

    [System.Text.Json.Serialization.JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration? Configuration { get; init; }

    /// <summary>
    /// Json serialize.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        // The base members are written first, so "configuration" always follows them in the same
        // JSON object. SafeWriteObject takes the nullable value, so a null configuration is handed
        // to it rather than checked here.
        writer.SafeWriteObject("configuration", this.Configuration);
    }

    /// <summary>
    /// Xml serializer.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name comes from nameof, so renaming the class changes the XML element name
        // and breaks documents written earlier.
        await writer.WriteStartElementAsync(null, nameof(UninterruptiblePowerSupplyDefinition), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written before any child element, because XmlWriter cannot add
        // attributes to an element once content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Write the XML elements of this instance.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // The base elements come first and "configuration" is written last; the XML constructor
        // reads it by name, so the order matters only to consumers that expect this layout.
        await writer.SafeWriteObjectToElementAsync("configuration", null, null, this.Configuration).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(UninterruptiblePowerSupplyDefinition));
        builder.Append(" { ");
        // PrintMembers always returns true here, so a space is always written before the closing
        // brace, for example "UninterruptiblePowerSupplyDefinition { Name = x, Configuration =  }"
        // when the configuration is null.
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
        // The comma is added only when the base wrote members, which avoids a leading ", " when
        // the base prints nothing.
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
        // The base hash is multiplied by the constant and the configuration hash is added. The
        // Equals below also compares the configuration, so values that are equal get the same
        // hash.
        return base.GetHashCode() * -1521134295 + EqualityComparer<IComponentConfiguration?>.Default.GetHashCode(this.Configuration!);
    }

    /// <inheritdoc />
    public bool Equals(UninterruptiblePowerSupplyDefinition? other)
    {
        // When other is null, ReferenceEquals is false and base.Equals(null) is expected to return
        // false, so the second operand stops before other.Configuration is read.
        return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<IComponentConfiguration?>.Default.Equals(this.Configuration, other.Configuration));
    }

    /// <inheritdoc />
    private UninterruptiblePowerSupplyDefinition(UninterruptiblePowerSupplyDefinition original) :
        base(original)
    {
        // This copy constructor backs the record's with-expressions. The configuration reference
        // is shared, not cloned, so the copy and the original point to the same object.
        this.Configuration = original.Configuration;
    }

}
