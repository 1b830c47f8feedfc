/*
 * Describes a home energy monitor as a virtual actor definition that adds one Configuration to the
 * base name, description, hash tags and removal data. The JSON and XML constructors let the base
 * read its fields first and then look up a child named "configuration". The writers follow the
 * same order: base content first, then the configuration, so it comes last in both the JSON object
 * and the XML element. ToString and PrintMembers use the record print format with Configuration
 * appended.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.HomeEnergyMonitor;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HomeEnergyMonitorDefinition")]
public sealed record HomeEnergyMonitorDefinition : VirtualActorDefinition, IHomeEnergyMonitorDefinition
{
    /// <summary>
    /// Because the property is typed as the interface, it can hold any IComponentConfiguration, not
    /// only a HomeEnergyMonitorConfiguration. The public constructor leaves it null when no
    /// configuration is given.
    /// </summary>
    [JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration Configuration { get; init; }

    public HomeEnergyMonitorDefinition(string name,
                                       IComponentConfiguration configuration = null,
                                       string description = null,
                                       IEnumerable<string> hashTags = null,
                                       bool? isRemoved = null,
                                       DateTimeOffset? removedDate = null)
        : base(name, description, hashTags, isRemoved, removedDate)
    {
        Configuration = configuration;
    }

    internal HomeEnergyMonitorDefinition(JsonElement json)
        : base(json)
    {
        Configuration = json.TryGetComponentConfiguration("configuration");
    }

    internal HomeEnergyMonitorDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        Configuration = xmlElement.TryGetComponentConfigurationFromElement("configuration", "", nsmgr);
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteObject("configuration", Configuration);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "HomeEnergyMonitorDefinition", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes are written before elements, since the writer cannot add attributes once
        // child content exists.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// ToXmlAsync calls this override, so the configuration element is written after all of the
    /// base elements.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
    }

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("HomeEnergyMonitorDefinition");
        sb.Append(" { ");
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        // A comma is added only when the base printed members, giving for example "Name = X,
        // Configuration = ...". Returning true means ToString always adds its trailing space. A
        // null Configuration appends nothing after "Configuration = ".
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Configuration = ");
        builder.Append(Configuration);
        return true;
    }
}
