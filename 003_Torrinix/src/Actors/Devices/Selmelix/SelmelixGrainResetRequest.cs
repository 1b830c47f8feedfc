/*
 * Carries a single id, held as a Guid, and converts it between in-memory values, JSON and XML. The
 * JSON and XML serializer classes create instances through the internal constructors. ToJson
 * writes the id under "id". ToXmlAsync writes the enclosing element and fills it by calling the
 * attribute writer and then the element writer.
 */
namespace Torrinix.Actors.Devices.Selmelix;

/*
<xs:complexType name="SelmelixGrainResetRequest">
    <xs:annotation>
        <xs:documentation>This message routes request from the DeviceIsland to the Selmelix Device</xs:documentation>
    </xs:annotation>
    <xs:sequence>
        <xs:element name="id" minOccurs="1" maxOccurs="1" type="s:hexBinary16">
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

[Sxs.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGrainResetRequest")]
public sealed record SelmelixGrainResetRequest
    : ISelmelixGrainResetRequest
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public SelmelixGrainResetRequest(
        Guid id)
    {
        this.Id = id;
    }

    /// <summary>
    /// Reads the "id" key as a Guid. It must agree with the key ToJson writes, so that JSON output
    /// parses back to an equal record.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal SelmelixGrainResetRequest(Json.JsonElement json)
    {
        this.Id = json.GetGuid("id");
    }

    /// <summary>
    /// The XML serializer class has already applied the "ns" defaults to the prefix and manager
    /// before this is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal SelmelixGrainResetRequest(Sjx.XmlElement xmlElement, string defaultPrefix, Sjx.XmlNamespaceManager nsmgr)
    {
        this.Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ToJson(Json.Utf8JsonWriter writer)
    {
        writer.WriteGuid("id", this.Id);
    }

    /// <summary>
    /// Writes the start tag in the 2030.5 namespace with no explicit prefix, then attributes, then
    /// children, then the end tag. This order is required, because XmlWriter rejects attributes
    /// once child content has been written.
    /// </summary>
    public async ValueTask ToXmlAsync(Sjx.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "SelmelixGrainResetRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// No attributes exist for this type, so this returns a completed task straight away.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ValueTask WriteXmlAttributesAsync(Sjx.XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writes the "id" child element from the current Id.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public async ValueTask WriteXmlElementsAsync(Sjx.XmlWriter writer)
    {
        await writer.WriteGuidToElementAsync(
            "id",
            default,
            default,
            this.Id).ConfigureAwait(false);
    }

    /// <summary>
    /// The serializer attributes and the hand-written code both use the literal "id", so a rename
    /// has to change all of them.
    /// </summary>
    [Json.Serialization.JsonPropertyName("id")]
    [Sxs.XmlElementAttribute("id")]
    public Guid Id { get; init; }
}
