/*
 * Represents a group id paired with a role qualifier and moves it to and from JSON and
 * 2030.5-namespace XML. JSON input is read by the internal JsonElement constructor and XML input
 * by the XmlElement constructor, while output goes through ToJson and ToXmlAsync. The two static
 * classes expose those constructors as extension methods, which the shared object and array
 * helpers call once per element. When the caller gives no prefix or namespace manager, the XML
 * methods fill in "ns" and a manager for that namespace.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Authorization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Responses;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GroupRole")]
public sealed record GroupRole : IGroupRole
{
    public GroupRole(
        Guid groupId,
        RoleQualifier role)
    {
        GroupId = groupId;
        Role = role;
    }

    /// <summary>
    /// Reads the "groupId" property as a Guid and the "role" property as a RoleQualifier from the
    /// given object.
    /// </summary>
    internal GroupRole(JsonElement json)
    {
        GroupId = json.GetGuid("groupId");
        Role = json.GetRoleQualifier("role");
    }

    /// <summary>
    /// The group id and the role are both looked up under the caller's prefix; changing the
    /// prefix changes which elements match.
    /// </summary>
    internal GroupRole(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        GroupId = xmlElement.GetGuidFromElement("groupId", defaultPrefix, nsmgr);
        Role = xmlElement.GetRoleQualifierFromElement("role", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the two properties at the writer's current position; opening and closing the
    /// surrounding JSON object is left to the caller.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("groupId", GroupId);
        writer.WriteEnum("role", Role);
    }
    
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes have to be written before any child element, because XmlWriter cannot add
        // attributes once element content has started, hence this order of steps.
        await writer.WriteStartElementAsync(null, nameof(GroupRole), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// GroupRole carries no XML attributes, so this completes at once without writing anything.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return new ValueTask();
    }
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Both children pass default for prefix and namespace, leaving their naming to the writer
        // helpers and the enclosing element.
        await writer.WriteGuidToElementAsync("groupId", default, default, GroupId).ConfigureAwait(false);
        await writer.WriteEnumToElementAsync("role", default, default, Role).ConfigureAwait(false);
    }

    [JsonPropertyName("groupId")]
    [XmlElement("groupId")]
    public Guid GroupId
    {
        get;
        init;
    }
    [JsonPropertyName("role")]
    [XmlElement("role")]
    public RoleQualifier Role
    {
        get;
        init;
    }
}

public static class GroupRoleJsonSerializer
{
    /// <summary>
    /// Factory used by the other overloads: it builds a GroupRole straight from an object element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GroupRole GetGroupRole(this JsonElement element)
        => new(element);
    
    /// <summary>
    /// Hands GetGroupRole to the shared GetObject helper as the converter for the named property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GroupRole GetGroupRole(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetGroupRole);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GroupRole? TryGetGroupRole(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetGroupRole);

    /// <summary>
    /// Converts each element of an array with GetGroupRole, giving a read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GroupRole> GetGroupRoleArray(this JsonElement element)
        => element.GetObjectArray(GetGroupRole);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GroupRole> GetGroupRoleArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetGroupRole);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GroupRole> TryGetGroupRoleArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetGroupRole);
}

public static class GroupRoleXmlSerializer
{
    /// <summary>
    /// When no prefix is given, "ns" is used, and when no manager is given, one is built from the
    /// prefix "ns" and the 2030.5 namespace, so both defaults line up with each other.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GroupRole GetGroupRoleFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    => new (xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the named child and converts it with the element overload above, passing the same
    /// resolved prefix and manager through.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GroupRole GetGroupRoleFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) 
        => xmlElement.GetObjectFromElement(propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetGroupRoleFromElement);

    /// <summary>
    /// Nullable counterpart of the named-child overload, built on the shared
    /// TryGetObjectFromElement helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GroupRole? TryGetGroupRoleFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetGroupRoleFromElement);

    /// <summary>
    /// Converts the children found under propertyName with GetGroupRoleFromElement into a read-only
    /// list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GroupRole> GetGroupRoleArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetGroupRoleFromElement);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GroupRole> TryGetGroupRoleArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetGroupRoleFromElement);

}
