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
/// <remarks>
/// Construct an instance of this graph data model that represents an actor
/// that controls a uninterruptible power supply.
/// <br/>
/// </remarks>
/// <param name="id">
/// Reference <see cref="IResource.Id"/> documentation.
/// </param>
/// <param name="name">
/// Reference <see cref="IVertex.Name"/> documentation.
/// </param>
/// <param name="ownerId">
/// Reference <see cref="IOwnedVertex.OwnerId"/> documentation.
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
/// <param name="roleScopes">
/// Reference <see cref="IVertex.RoleScopes"/> documentation.
/// </param>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UninterruptiblePowerSupply")]
public sealed record UninterruptiblePowerSupply : EdgeDevice,
    IUninterruptiblePowerSupply
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UninterruptiblePowerSupply);
    /// <summary>
    /// The configuration is optional and is not passed to the base; id, name and owner are all
    /// passed to EdgeDevice.
    /// </summary>
    public UninterruptiblePowerSupply(
        Guid id,
        string name,
        Guid ownerId,
        IComponentConfiguration? configuration = null,
        string? description = null,
        IEnumerable<string>? hashTags = null,
        bool? isRemoved = null,
        DateTimeOffset? removedDate = null,
        IRoleScopes? roleScopes = null) :
        base(
            id,
            name,
            ownerId,
            description,
            hashTags,
            isRemoved,
            removedDate,
            roleScopes)
    {
        Configuration = configuration;
    }

    /// <summary>
    /// Json -> ctor.
    /// </summary>
    internal UninterruptiblePowerSupply(JsonElement json) :
        base(json)
    {
        // An absent "configuration" property leaves this property null, so a device without one
        // can still be read.
        Configuration = json.TryGetComponentConfiguration("configuration");
    }

    /// <summary>
    /// Xml -> ctor.
    /// </summary>
    internal UninterruptiblePowerSupply(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement, defaultPrefix, nsmgr)
    {
        // The child element is looked up with an empty prefix instead of defaultPrefix, so an
        // element written with a prefix would not be found.
        Configuration = xmlElement.TryGetComponentConfigurationFromElement("configuration", "", nsmgr);
    }

    /// <summary>
    /// This constant is serialized under "pk". The controller returns the same string, so the
    /// device and its controller share this value.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply";

    [System.Text.Json.Serialization.JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration? Configuration { get; init; }

    /// <summary>
    /// Json serialize.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        // The configuration is written after the base members, inside the same JSON object that
        // the base opened.
        writer.SafeWriteObject("configuration", this.Configuration);
    }

    /// <summary>
    /// Xml serializer.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name comes from nameof, so renaming the class changes the XML element name
        // that readers expect.
        await writer.WriteStartElementAsync(null, nameof(UninterruptiblePowerSupply), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes are written before elements, because XmlWriter rejects attributes once child
        // content has begun.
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

        await writer.SafeWriteObjectToElementAsync("configuration", null, null, this.Configuration).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(UninterruptiblePowerSupply));
        builder.Append(" { ");
        // PrintMembers below always returns true, so the output always ends with " }" even when
        // the configuration is null.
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
        // The configuration is folded into the hash because Equals compares it, which keeps equal
        // records hashing alike.
        return base.GetHashCode() * -1521134295 + EqualityComparer<IComponentConfiguration?>.Default.GetHashCode(this.Configuration!);
    }

    /// <inheritdoc />
    public bool Equals(UninterruptiblePowerSupply? other)
    {
        return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<IComponentConfiguration?>.Default.Equals(this.Configuration, other.Configuration));
    }

    /// <inheritdoc />
    private UninterruptiblePowerSupply(UninterruptiblePowerSupply original) :
        base(original)
    {
        // This copy constructor backs the with-expressions; the configuration reference is shared,
        // not cloned, with the original.
        this.Configuration = original.Configuration;
    }

}
