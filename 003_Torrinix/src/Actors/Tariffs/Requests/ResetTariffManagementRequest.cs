/*
 * Holds an optional free-text reason for a tariff-management reset and converts it to and from
 * JSON and XML. The public constructor takes the reason, which defaults to null. The internal
 * constructors read it from a JsonElement, or from an XmlElement with a prefix and namespace
 * manager. ToJson and ToXmlAsync write it back, the latter inside a ResetTariffManagementRequest
 * element in the 2030.5 namespace.
 */
#nullable enable
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
namespace Torrinix.Actors.Tariffs.Requests;
/// <summary>
/// ResetTariffManagementRequest
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ResetTariffManagementRequest")]
public sealed record ResetTariffManagementRequest : IResetTariffManagementRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    [JsonPropertyName("reason")]
    [XmlElement(ElementName = "reason")]
    public string? Reason { get; init; }
    /// <summary>
    /// Because the reason defaults to null, calling new ResetTariffManagementRequest() gives a
    /// request with no reason.
    /// </summary>
    public ResetTariffManagementRequest(string? reason = null)
    {
        Reason = reason;
    }
    internal ResetTariffManagementRequest(JsonElement json)
    {
        // The reason is read through a Try-prefixed helper, in line with the nullable Reason
        // property, whereas RoleRequest reads its values with Get-prefixed helpers.
        Reason = json.TryGetString("reason");
    }
    internal ResetTariffManagementRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Reason = xmlElement.TryGetStringFromElement("reason", defaultPrefix, nsmgr);
    }
    public void ToJson(Utf8JsonWriter writer)
    {
        // Reason may be null at this point, and it is written through SafeWriteString rather than
        // a plain string write.
        writer.SafeWriteString("reason", Reason);
    }
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "ResetTariffManagementRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("reason", default, default, Reason).ConfigureAwait(false);
    }
}
