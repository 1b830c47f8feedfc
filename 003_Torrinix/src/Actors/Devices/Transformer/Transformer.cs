/*
 * Builds a device record that adds an optional component configuration to the fields its
 * EdgeDevice base holds, and converts it to and from JSON and XML. Each of its three constructors
 * (plain arguments, a JsonElement or an XmlElement) lets the base fill the shared fields first and
 * only then sets Configuration. The writers follow the same order, with base content first and the
 * configuration last. Equality, hashing, printing and copying are written out by hand, and each
 * chains to the base before adding Configuration.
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
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Transformer;

[XmlType("Transformer", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Transformer : EdgeDevice, ITransformer
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(Transformer);

    /// <summary>
    /// Every optional argument except configuration is passed to the base, so Configuration is the
    /// only state this record keeps itself.
    /// </summary>
    public Transformer(Guid id, string name, Guid ownerId, IComponentConfiguration? configuration = null, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null, IRoleScopes? roleScopes = null) : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
    {
        Configuration = configuration;
    }

    internal Transformer(JsonElement json) : base(json)
    {
        // Runs after the base constructor has already read the shared properties from the same
        // element.
        Configuration = json.TryGetComponentConfiguration("configuration");
    }

    internal Transformer(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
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
        // The start tag uses the same namespace as the XmlType attribute on the record.
        await writer.WriteStartElementAsync(null, "Transformer", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must come before any child element, because an XmlWriter cannot add
        // attributes to an element once content has been written inside it.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements are written first, so configuration is always the last child this override
        // adds.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.SafeWriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
    }

    /// <summary>
    /// A fixed type path, written under the key pk in JSON and as the pk element in XML.
    /// </summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Devices/Transformer/Transformer";

    [JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration? Configuration { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("Transformer");
        builder.Append(" { ");
        // PrintMembers here always returns true, so a space always comes before the closing brace,
        // as in Transformer { ..., Configuration = x }.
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
        // The comma is added only when the base call returns true, so no separator leads the list.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Configuration = ");
        // Appending a null Configuration adds nothing, which leaves "Configuration = " with no
        // value after it.
        builder.Append(Configuration);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Scales the base hash by a constant and adds the configuration hash, with wrap-around
        // under default unchecked arithmetic. A null configuration contributes 0.
        return (base.GetHashCode() * -1521134295) + EqualityComparer<IComponentConfiguration?>.Default.GetHashCode(Configuration);
    }

    /// <inheritdoc />
    public bool Equals(Transformer? other)
    {
        // Configuration is compared through the default comparer, so two null configurations count
        // as equal and non-null ones use their own Equals.
        return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<IComponentConfiguration?>.Default.Equals(Configuration, other.Configuration);
    }

    /// <summary>
    /// This copy constructor backs with-expressions. The copy shares the original's Configuration
    /// reference and does not clone it.
    /// </summary>
    private Transformer(Transformer original) : base(original)
    {
        Configuration = original.Configuration;
    }
}
