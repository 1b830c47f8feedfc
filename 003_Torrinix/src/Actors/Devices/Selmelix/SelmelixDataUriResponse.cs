/*
 * Holds the location of a response as a Uri and moves it between in-memory values, JSON and XML.
 * Values come in through the two internal constructors, which the JSON and XML serializer classes
 * call. They go out through ToJson, or through ToXmlAsync, which writes the enclosing element and
 * fills it by calling the attribute writer and then the element writer.
 */
namespace Torrinix.Actors.Devices.Selmelix;

/*
<xs:complexType name="SelmelixDataUriResponse">
    <xs:annotation>
        <xs:documentation>This message routes the location of Control/Telemetry to DeviceIsland</xs:documentation>
    </xs:annotation>
    <xs:sequence>
        <xs:element name="location" minOccurs="1" maxOccurs="1" type="xs:string">
        </xs:element>
    </xs:sequence>
</xs:complexType>
*/

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

using Json = System.Text.Json;
using Sjx = System.Xml;
using Sxs = System.Xml.Serialization;

[Sxs.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixDataUriResponse")]
public sealed record SelmelixDataUriResponse
    : ISelmelixDataUriResponse
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public SelmelixDataUriResponse(
        Uri location)
    {
        this.Location = location;
    }

    /// <summary>
    /// Reads the "location" key as a Uri. This key must match the one ToJson writes, or a JSON
    /// round trip loses the value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal SelmelixDataUriResponse(Json.JsonElement json)
    {
        this.Location = json.GetUri("location");
    }

    /// <summary>
    /// The prefix and manager arrive already defaulted by the XML serializer class, so none of them
    /// is null here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal SelmelixDataUriResponse(Sjx.XmlElement xmlElement, string defaultPrefix, Sjx.XmlNamespaceManager nsmgr)
    {
        this.Location = xmlElement.GetUriFromElement("location", defaultPrefix, nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ToJson(Json.Utf8JsonWriter writer)
    {
        writer.WriteUri("location", this.Location);
    }

    /// <summary>
    /// Writes the start tag in the 2030.5 namespace with no prefix given, then attributes, then
    /// children, then the end tag. The attributes must be written before the children, because
    /// XmlWriter cannot add attributes once element content has begun.
    /// </summary>
    public async ValueTask ToXmlAsync(Sjx.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "SelmelixDataUriResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type defines no XML attributes, so this returns an already completed task and ToXmlAsync
    /// moves straight on to the children.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ValueTask WriteXmlAttributesAsync(Sjx.XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public async ValueTask WriteXmlElementsAsync(Sjx.XmlWriter writer)
    {
        await writer.WriteUriToElementAsync(
            "location",
            default,
            default,
            this.Location).ConfigureAwait(false);
    }

    /// <summary>
    /// The attributes fix the name for System.Text.Json and XmlSerializer. The hand-written readers
    /// and writers above use the same "location" literal, so a rename must change both.
    /// </summary>
    [Json.Serialization.JsonPropertyName("location")]
    [Sxs.XmlElementAttribute("location")]
    public Uri Location { get; init; }
}
