/*
 * Carries a principal identifier paired with a role qualifier and moves it between object form,
 * JSON and XML. Three constructors fill the same two init-only properties: one takes plain values,
 * one reads a parsed JsonElement, and one reads an XmlElement using a namespace prefix and
 * manager. Writing goes the other way. ToJson emits both values as properties, and ToXmlAsync
 * wraps the child elements in a RoleRequest element in the 2030.5 namespace.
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
using Torrinix.Actors.Authorization;
using Torrinix.Graph;
using Torrinix.Actors.Requests;
namespace Torrinix.Actors.Authorization.Requests;
/// <summary>
/// RoleRequest
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RoleRequest")]
public sealed record RoleRequest : IRoleRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    [JsonPropertyName("principalId")]
    [XmlElement(ElementName = "principalId")]
    public Guid PrincipalId { get; init; }
    [JsonPropertyName("role")]
    [XmlElement(ElementName = "role")]
    public RoleQualifier Role { get; init; }
    public RoleRequest(Guid principalId, RoleQualifier role)
    {
        PrincipalId = principalId;
        Role = role;
    }
    internal RoleRequest(JsonElement json)
    {
        // Both values are read with Get-prefixed helpers. The property names principalId and role
        // are the ones ToJson writes, so output from ToJson lines up with this constructor.
        PrincipalId = json.GetGuid("principalId");
        Role = json.GetRoleQualifier("role");
    }
    internal RoleRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        PrincipalId = xmlElement.GetGuidFromElement("principalId", defaultPrefix, nsmgr);
        // The role element is looked up with defaultPrefix, like principalId, so both are matched
        // in the same namespace.
        Role = xmlElement.GetRoleQualifierFromElement("role", defaultPrefix, nsmgr);
    }
    public void ToJson(Utf8JsonWriter writer)
    {
        // Only the two properties are written and no object is started here, so the caller must
        // already have an object open on the writer.
        writer.WriteGuid("principalId", PrincipalId);
        writer.WriteEnum("role", Role);
    }
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The steps run in a fixed order: open the element, write attributes, write child
        // elements, then close. Swapping the last two would leave the children outside the
        // element.
        await writer.WriteStartElementAsync(default, "RoleRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// RoleRequest has no XML attributes, so this returns a completed default ValueTask and writes
    /// nothing.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteGuidToElementAsync("principalId", default, default, PrincipalId).ConfigureAwait(false);
        await writer.WriteEnumToElementAsync("role", default, default, Role).ConfigureAwait(false);
    }
}
