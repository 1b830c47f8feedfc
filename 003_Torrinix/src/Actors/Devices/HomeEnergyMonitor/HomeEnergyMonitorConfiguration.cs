/*
 * Holds the home energy monitor's component configuration as a sealed record with no data beyond
 * what ComponentConfiguration stores. All three constructors pass straight to the base, whether
 * the values come from arguments, a JsonElement, or an XmlElement with its prefix and namespace
 * manager. JSON output reuses the base writer, XML output wraps the base content in an element of
 * this name in the 2030.5 namespace, and Type is fixed to HEM.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.HomeEnergyMonitor;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HomeEnergyMonitorConfiguration")]
public sealed record HomeEnergyMonitorConfiguration : ComponentConfiguration, IHomeEnergyMonitorConfiguration
{
    public HomeEnergyMonitorConfiguration(Guid id,
                                         bool isInstalled,
                                         bool? isRemoved = null,
                                         bool? isSynced = null)
        : base(id, isInstalled, isRemoved, isSynced)
    {
    }

    internal HomeEnergyMonitorConfiguration(JsonElement json)
        : base(json)
    {
    }

    internal HomeEnergyMonitorConfiguration(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "HomeEnergyMonitorConfiguration", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes go before the elements because an XmlWriter can add attributes only directly
        // after the start element, before any child content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override ConfigurableComponentType Type => ConfigurableComponentType.HEM;

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("HomeEnergyMonitorConfiguration");
        sb.Append(" { ");
        // PrintMembers reports whether it appended anything, and the space is added only then: no
        // members gives "HomeEnergyMonitorConfiguration { }", while members give
        // "HomeEnergyMonitorConfiguration { A = 1 }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
}
