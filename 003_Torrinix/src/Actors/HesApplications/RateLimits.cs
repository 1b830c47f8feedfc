/*
 * Holds two optional integers, EndPower and StartPower, and converts them to and from JSON and XML
 * in the 2030.5 namespace. Values come in through the public constructor or through the internal
 * JSON and XML constructors, which read "endPower" and "startPower" and leave each property
 * nullable. Values go out through ToJson and ToXmlAsync under the same names.
 */
using Torrinix.Graph;
using System.Xml;
using System.Text.Json;

namespace Torrinix.Actors.HesApplications;
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Text.Json;
[XmlType(TypeName = "RateLimits", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RateLimits : IRateLimits, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    [JsonPropertyName("endPower")]
    [XmlElement("endPower")]
    public int? EndPower {get;init;}
    [JsonPropertyName("startPower")]
    [XmlElement("startPower")]
    public int? StartPower {get;init;}
    /// <summary>
    /// Both parameters are optional, so new RateLimits() leaves both properties null.
    /// </summary>
    public RateLimits(int? endPower = null,int? startPower = null)
    {
        EndPower = endPower;
        StartPower = startPower;
    }
    /// <summary>
    /// Internal, so JSON construction happens only inside this assembly. Both members are read with
    /// TryGetInt32, whose nullable result is assigned to the properties as it is.
    /// </summary>
    internal RateLimits(JsonElement json)
    {
        EndPower = json.TryGetInt32("endPower");
        StartPower = json.TryGetInt32("startPower");
    }
    /// <summary>
    /// Writes only the two named properties, so the caller must already have an open JSON object on
    /// the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteInt32("endPower", EndPower);
        writer.SafeWriteInt32("startPower", StartPower);
    }
    /// <summary>
    /// Expects a resolved prefix and namespace manager, and looks up both children under that
    /// prefix.
    /// </summary>
    internal RateLimits(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        EndPower = xmlElement.TryGetInt32FromElement("endPower",defaultPrefix,nsmgr);
        StartPower = xmlElement.TryGetInt32FromElement("startPower",defaultPrefix,nsmgr);
    }
    /// <summary>
    /// Writes this instance as an XmlElement: first all properties that become XmlAttributes, then all properties that become XmlElements.
    /// </summary>
    /// <remarks>
    /// WriteXmlAttributesAsync and WriteXmlElementsAsync are separate so XmlWriter's Xml attribute writing restrictions are honored.
    /// </remarks>
    /// <param name="writer"></param>
    /// <returns>
    /// ValueTask
    /// </returns>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RateLimits", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// No properties map to XML attributes, so this returns an already completed ValueTask.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }
    /// <summary>
    /// endPower is written before startPower, which fixes their order in the output.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteInt32ToElementAsync("endPower", null, null, EndPower).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("startPower", null, null, StartPower).ConfigureAwait(false);
    }
}
