/*
 * Record for a physical component that may carry one configuration, built directly, from JSON or
 * from XML, and written back to both. The JSON and XML constructors read the optional
 * "configuration" child; for JSON the concrete configuration record is chosen by that child's
 * "type" discriminator, so an unknown type throws JsonException. XML output goes through
 * ToXmlAsync, which opens a ConfigurableComponent element in the IEEE 2030.5 namespace, runs the
 * attribute hook and then the element hook, and closes it.
 */
#nullable enable
namespace Torrinix.Actors.Configuration;

using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

/// <summary>
/// A Component (physical thing) that can be configured.
/// </summary>
[XmlType("ConfigurableComponent", Namespace = "urn:ieee:std:2030.5:ns")]
public record ConfigurableComponent : IConfigurableComponent
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ConfigurableComponent"/> record.
    /// </summary>
    /// <param name="configuration">The Configuration of the Component.</param>
    public ConfigurableComponent(IComponentConfiguration? configuration = null)
    {
        Configuration = configuration;
    }

    internal ConfigurableComponent(JsonElement json)
    {
        // Uses the Try variant, whose nullable result matches the nullable property; a
        // configuration whose "type" is invalid still throws JsonException.
        Configuration = ComponentConfigurationJsonSerializer.TryGetComponentConfiguration(json, "configuration");
    }

    internal ConfigurableComponent(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Configuration = ComponentConfigurationXmlSerializer.TryGetComponentConfigurationFromElement(xmlElement, "configuration", "", nsmgr);
    }

    /// <inheritdoc />
    [XmlElement("configuration")]
    [JsonPropertyName("configuration")]
    public IComponentConfiguration? Configuration { get; init; }

    /// <inheritdoc />
    public virtual void ToJson(Utf8JsonWriter writer)
    {
        // Virtual so derived records can write more properties to the same writer after this one.
        writer.SafeWriteObject("configuration", Configuration);
    }

    /// <inheritdoc />
    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ConfigurableComponent", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before elements, because XmlWriter only accepts attributes while
        // the start tag is still open and writing a child element closes it.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // Returns a completed task because this level writes no attributes; overrides can add
        // them.
        return default;
    }

    /// <inheritdoc />
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectToElementAsync("configuration", null, null, this.Configuration).ConfigureAwait(false);
    }
}
