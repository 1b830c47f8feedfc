/*
 * Holds a definition record that adds an optional component configuration to what its
 * VirtualActorDefinition base stores, and reads and writes it as JSON and XML. Every constructor
 * lets the base set the shared fields before Configuration is assigned. The JSON and XML writers
 * emit the base content first and the configuration after it. Equality, hashing, printing and
 * copying each chain to the base and then fold in Configuration.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Transformer;

[XmlType("TransformerDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TransformerDefinition : VirtualActorDefinition, ITransformerDefinition
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(TransformerDefinition);

    /// <summary>
    /// There is no id, owner or role scope here. Name and the other optional values go to the base,
    /// and configuration stays with this record.
    /// </summary>
    public TransformerDefinition(string name, IComponentConfiguration? configuration = null, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null) : base(name, description, hashTags, isRemoved, removedDate)
    {
        Configuration = configuration;
    }

    internal TransformerDefinition(JsonElement json) : base(json)
    {
        // Read only after the base has parsed its own properties from the same element.
        Configuration = json.TryGetComponentConfiguration("configuration");
    }

    internal TransformerDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        Configuration = xmlElement.TryGetComponentConfigurationFromElement("configuration", "", nsmgr);
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        writer.SafeWriteObject("configuration", Configuration);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TransformerDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes come before child elements, because an XmlWriter rejects attributes once
        // element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base children come first, so configuration ends up as the last child written by this
        // override.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.SafeWriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
    }

    [JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration? Configuration { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("TransformerDefinition");
        builder.Append(" { ");
        // PrintMembers always returns true here, so the output always ends with a space and a
        // closing brace, for example TransformerDefinition { ..., Configuration = x }.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is added only when the base call returns true.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Configuration = ");
        builder.Append(Configuration);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Combines the scaled base hash with the configuration hash. A null configuration hashes
        // to 0, and overflow wraps in the default unchecked context.
        return (base.GetHashCode() * -1521134295) + EqualityComparer<IComponentConfiguration?>.Default.GetHashCode(Configuration);
    }

    /// <inheritdoc />
    public bool Equals(TransformerDefinition? other)
    {
        // The default comparer treats two null configurations as equal. Otherwise Configuration's
        // own Equals decides.
        return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<IComponentConfiguration?>.Default.Equals(Configuration, other.Configuration);
    }

    /// <summary>
    /// This copy constructor backs with-expressions. The new record keeps the same Configuration
    /// reference.
    /// </summary>
    private TransformerDefinition(TransformerDefinition original) : base(original)
    {
        Configuration = original.Configuration;
    }
}
