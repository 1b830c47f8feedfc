#nullable enable
namespace Torrinix.Actors.Configuration;

using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

/// <summary>
/// Configuration for a <see cref="IConfigurableComponent"/> that corresponds to a real-world component/device.
/// </summary>
[XmlType("ComponentConfiguration", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract record ComponentConfiguration : Configuration, IComponentConfiguration
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ComponentConfiguration"/> record.
    /// </summary>
    /// <param name="id">The Id of the <see cref="Configuration"/>.</param>
    /// <param name="isInstalled">If <see langword="true"/>, this <see cref="Configuration"/> has been installed.</param>
    /// <param name="isRemoved">If <see langword="true"/>, this <see cref="Configuration"/> has been removed.</param>
    /// <param name="isSynced">If <see langword="true"/>, this <see cref="Configuration"/> has synced with the cloud.</param>
    protected ComponentConfiguration(
        System.Guid                           id,
        bool                                  isInstalled,
        bool?                                 isRemoved   = default,
        bool?                                 isSynced    = default) : base(id, isInstalled, isRemoved, isSynced)
    {
    }

    /// <summary>
    /// Base fields are read first, then the type field is checked against this record's fixed Type.
    /// Reading a PV payload as a Home configuration, for example, throws.
    /// </summary>
    protected ComponentConfiguration(JsonElement json) : base(json)
    {
        // Type is abstract, so this virtual call runs the derived override before the derived
        // constructor body. That override must return a constant and not depend on fields set in
        // the derived constructor.
        if (ConfigurableComponentTypeJsonSerializer.GetConfigurableComponentType(json, "type") != Type)
        {
            throw new JsonException("Invalid discriminator specified.");
        }
    }

    protected ComponentConfiguration(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The XML path runs the same check and throws JsonException, not an XML exception. Callers
        // catching only XmlException will miss a type mismatch.
        if (ConfigurableComponentTypeXmlSerializer.GetConfigurableComponentTypeFromElement(xmlElement, "type", "", nsmgr) != Type)
        {
            throw new JsonException("Invalid discriminator specified.");
        }
    }

    ///<inheritdoc />
    [XmlElement("type")]
    [JsonPropertyName("type")]
    public abstract ConfigurableComponentType Type { get; }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base properties are written before "type", so in the JSON output "type" follows the
        // fields inherited from Configuration.
        base.ToJson(writer);
        writer.WriteStringEnum("type", Type);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Writes the abstract base element name, not the concrete record's. Derived records that
        // need their own element name must override ToXmlAsync.
        await writer.WriteStartElementAsync(null, "ComponentConfiguration", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // "type" is written after the base elements, matching the JSON order, and the constructors
        // read it back to check the discriminator.
        await writer.WriteStringEnumToElementAsync("type", null, null, Type).ConfigureAwait(false);
    }
}
