using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.EnergyStorageSystem;

/// <summary>
/// A <see cref="IEnergyStorageSystemDefinition"/> wrapper for IEEE 2030.5 Resources
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EnergyStorageSystemDefinition")]
public sealed record EnergyStorageSystemDefinition : VirtualActorDefinition, IEnergyStorageSystemDefinition
{
    /// <summary>
    /// The component configuration (e.g. IEnergyStorageSystemConfiguration)
    /// </summary>
    [XmlElement("configuration"), JsonPropertyName("configuration")]
    public IComponentConfiguration Configuration { get; init; }

    /*ncrunch: no coverage start */
    /// <summary>
    /// An implicit constructor
    /// </summary>
    /// <param name="name">An identifier or name for the domain-specific virtual actor, System or Subsystem</param>
    /// <param name="configuration">The component configuration (e.g. IEnergyStorageSystemConfiguration)</param>
    /// <param name="description">A user-friendly description for the domain-specific virtual actor, System or SubSystem</param>
    /// <param name="hashTags">Identifiers for filtering services</param>
    /// <param name="isRemoved">Indicates whether or not the virtual actor is still available</param>
    /// <param name="removedDate">The date the virtual actor was removed</param>
                    public EnergyStorageSystemDefinition(string name, IComponentConfiguration? configuration = null, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null) : base(name, description, hashTags, isRemoved, removedDate)
    {
        // A null configuration is stored as given, so Configuration can be null even though its
        // declared type is non-nullable.
        this.Configuration = configuration;
    }
    /*ncrunch: no coverage end */

    internal EnergyStorageSystemDefinition(global::System.Text.Json.JsonElement json) : base(json)
    {
        // When the key is absent or cannot be read, Configuration stays null despite its
        // non-nullable type.
        this.Configuration = json.TryGetComponentConfiguration("configuration");
    }

    internal EnergyStorageSystemDefinition(global::System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The caller's defaultPrefix is passed here, so the nested configuration is
        // looked up with the same prefix the base uses.
        this.Configuration = xmlElement.TryGetComponentConfigurationFromElement("configuration", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // Writing goes through the interface type, so the concrete configuration decides its own
        // JSON fields.
        global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject<IComponentConfiguration>(writer, "configuration", this.Configuration);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "EnergyStorageSystemDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(global::System.Xml.XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Writing goes through the interface type. The concrete configuration's own writer emits
        // its element name and fields.
        await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync<IComponentConfiguration>(writer, "configuration", null, null, this.Configuration).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("EnergyStorageSystemDefinition");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append("Configuration = ");
        // Casting to object makes the builder use the configuration's own ToString.
        builder.Append(Configuration);
        return true;
    }
}
