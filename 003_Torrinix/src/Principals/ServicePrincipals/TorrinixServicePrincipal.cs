/*
 * Defines the permission entries an app registration can request from Graph, and the service
 * principal record that is exchanged as JSON or XML. ResourceAccess holds fixed sets of role and
 * scope entries, combines them into request lists and converts each entry to the Graph SDK model.
 * TorrinixServicePrincipal adds an application id, an owner id, a name and optional role scopes on
 * top of the base principal, and its JSON and XML constructors read the same element names its
 * writers emit. The two static serializer classes are extension-method entry points that parse
 * single principals or arrays, filling in the "ns" prefix and a namespace manager for XML when
 * callers omit them.
 */
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.ServicePrincipals;

/// <summary>
/// When serialized with System.Text.Json, only AppRoleId and Type appear, because Description and
/// Scope are marked JsonIgnore.
/// </summary>
internal class ResourceAccess
{
    /// <summary>
    /// The constructor is private, so the only instances are those built by the static sets below.
    /// </summary>
    private ResourceAccess(Guid appRoleId, string scope, string type, string description)
    {
        AppRoleId = appRoleId;
        Scope = scope;
        Type = type;
        Description = description;
    }

    /// <summary>
    /// Each of these properties is expression-bodied, so every read builds a new array. A caller
    /// that replaces an element of one result does not affect later reads.
    /// </summary>
    public static ResourceAccess[] DynamicsDelegated =>
    [
        new ResourceAccess(Guid.Parse("78ce3f0f-a1ce-49c2-8cde-64b5c0896db4"), "user_impersonation", "Scope", "Access Common Data Service as organization users")
    ];

    /// <summary>
    /// The Type strings "Role" and "Scope" are passed unchanged to Convert, so they must be values
    /// the Graph ResourceAccess model accepts.
    /// </summary>
    public static ResourceAccess[] MsGraphApplication =>
    [
        new ResourceAccess(Guid.Parse("19dbc75e-c2e2-444c-a770-ec69d8559fc7"), "Directory.ReadWrite.All", "Role", "Read and write directory data"),
        new ResourceAccess(Guid.Parse("7ab1d382-f21e-4acd-a863-ba3e13f7da61"), "Directory.Read.All", "Role", "Read directory data"),
        new ResourceAccess(Guid.Parse("18a4783c-866b-4cc7-a460-3d5e5662c884"), "Application.ReadWrite.OwnedBy", "Role", "Manage apps that this app creates or owns")
    ];

    public static ResourceAccess[] MsGraphDelegated =>
    [
        new ResourceAccess(Guid.Parse("0e263e50-5827-48a4-b97c-d940288653c7"), "Directory.AccessAsUser.All", "Scope", "Access directory as the signed in user")
    ];

    public static ResourceAccess[] OpenId =>
    [
        new ResourceAccess(Guid.Parse("64a6cdd6-aab1-4aaf-94b8-3cc8405e90d0"), "email", "Scope", "Allows the app to read your users' primary email address"),
        new ResourceAccess(Guid.Parse("7427e0e9-2fba-42fe-b0c0-848c9e6a8182"), "offline_access", "Scope", "Allows the app to read and update user data, even when they are not currently using the app"),
        new ResourceAccess(Guid.Parse("37f7f235-527c-4136-accd-4a02d197296e"), "openid", "Scope", "Allows users to sign in to the app with their work or school accounts and allows the app to see basic user profile information"),
        new ResourceAccess(Guid.Parse("14dad69e-099b-42c9-810b-d002981feec1"), "profile", "Scope", "Allows the app to see your users' basic profile (name, picture, user name)")
    ];

    [JsonPropertyName("id")]
    public Guid AppRoleId { get; }

    [JsonIgnore]
    public string Description { get; }

    [JsonIgnore]
    public string Scope { get; }

    [JsonPropertyName("type")]
    public string Type { get; }

    /// <summary>
    /// OpenId entries come first, then delegated, then application. With four, one and three
    /// entries, this yields eight entries in that order.
    /// </summary>
    public static IEnumerable<ResourceAccess> AllGraphResources() => OpenId.Concat(MsGraphDelegated).Concat(MsGraphApplication);

    /// <summary>
    /// Four OpenId entries plus three application entries make seven in all; the delegated entry is
    /// left out.
    /// </summary>
    public static IEnumerable<ResourceAccess> ApplicationGraphResources() => OpenId.Concat(MsGraphApplication);

    /// <summary>
    /// Four OpenId entries plus the single delegated entry make five in all.
    /// </summary>
    public static IEnumerable<ResourceAccess> DelegatedGraphResources() => OpenId.Concat(MsGraphDelegated);

    /// <summary>
    /// Only the id and the type carry over to the Graph model; Scope and Description are dropped.
    /// </summary>
    public Microsoft.Graph.Models.ResourceAccess Convert() => new Microsoft.Graph.Models.ResourceAccess()
    {
        Id  = AppRoleId,
        Type = Type
    };

}

[XmlType("TorrinixServicePrincipal", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TorrinixServicePrincipal : TorrinixPrincipal, ITorrinixServicePrincipal, IEquatable<TorrinixServicePrincipal>
{
    /// <summary>
    /// Tying EqualityContract to this exact type keeps a TorrinixServicePrincipal from ever equalling
    /// a bare TorrinixPrincipal with the same base fields.
    /// </summary>
    protected override Type EqualityContract => typeof(TorrinixServicePrincipal);

    /// <summary>
    /// roleScopes defaults to null, so a principal can be built without role scopes. That null then
    /// reaches the Safe writers in ToJson and WriteXmlElementsAsync.
    /// </summary>
    public TorrinixServicePrincipal(Guid applicationId, Guid id, Guid ownerId, string servicePrincipalName, Guid tenantId, IRoleScopes roleScopes = null)
        : base(id, tenantId)
    {
        ApplicationId = applicationId;
        ServicePrincipalName = servicePrincipalName;
        OwnerId = ownerId;
        RoleScopes = roleScopes;
    }

    /// <summary>
    /// The base reads the shared principal fields first. The names read here must stay in step with
    /// ToJson, or a round trip loses values.
    /// </summary>
    internal TorrinixServicePrincipal(JsonElement json)
        : base(json)
    {
        ApplicationId = json.GetGuid("appId");
        OwnerId = json.GetGuid("ownerId");
        RoleScopes = json.TryGetRoleScopes("roleScopes");
        ServicePrincipalName = json.GetString("spn");
    }

    internal TorrinixServicePrincipal(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        ApplicationId = xmlElement.GetGuidFromElement("appId", defaultPrefix, nsmgr);
        OwnerId = xmlElement.GetGuidFromElement("ownerId", defaultPrefix, nsmgr);
        // Like the other three reads, this passes defaultPrefix, so roleScopes is looked up under
        // the same name qualification as appId, ownerId and
        // spn.
        RoleScopes = xmlElement.TryGetRoleScopesFromElement("roleScopes", defaultPrefix, nsmgr);
        ServicePrincipalName = xmlElement.GetStringFromElement("spn", defaultPrefix, nsmgr);
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base fields are written first. The JSON constructor looks up each property by name, so
        // the order of the four that follow does not matter to it.
        base.ToJson(writer);
        writer.WriteGuid("appId", ApplicationId);
        writer.WriteString("spn", ServicePrincipalName);
        writer.WriteGuid("ownerId", OwnerId);
        writer.SafeWriteObject("roleScopes", RoleScopes);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Uses the same attribute and element writers as the base, inside an element named for
        // this type. Attributes precede content as XmlWriter requires.
        await writer.WriteStartElementAsync(null, "TorrinixServicePrincipal", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Calling the base first keeps the shared principal elements ahead of these four. The XML
        // constructor looks up each element by name.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("appId", null, null, ApplicationId).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("spn", null, null, ServicePrincipalName).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("ownerId", null, null, OwnerId).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("roleScopes", null, null, RoleScopes).ConfigureAwait(false);
    }

    [JsonPropertyName("appId")]
    [XmlElement("appId")]
    public Guid ApplicationId { get; init; }

    /// <summary>
    /// A constant discriminator naming this type. It is not stored, and neither constructor in this
    /// record reads it back.
    /// </summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Principals/ServicePrincipals/TorrinixServicePrincipal";

    [JsonPropertyName("spn")]
    [XmlElement("spn")]
    public string ServicePrincipalName { get; init; }

    [JsonPropertyName("ownerId")]
    [XmlElement("ownerId")]
    public Guid OwnerId { get; init; }

    [JsonPropertyName("roleScopes")]
    [XmlElement("roleScopes")]
    public IRoleScopes RoleScopes { get; init; }

    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append("TorrinixServicePrincipal");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Appends ", " only if the base printed something, and always returns true, so ToString always
    /// adds a space before the closing brace. A null name or RoleScopes appends nothing after its
    /// label.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("ApplicationId = "); builder.Append(ApplicationId.ToString());
        builder.Append(", ServicePrincipalName = "); builder.Append(ServicePrincipalName?.ToString());
        builder.Append(", OwnerId = "); builder.Append(OwnerId.ToString());
        builder.Append(", RoleScopes = "); builder.Append(RoleScopes?.ToString());
        return true;
    }

    /// <summary>
    /// Folds the base hash and the four fields in a fixed order, using the same comparers as
    /// Equals. Principals that are equal therefore produce equal hashes.
    /// </summary>
    public override int GetHashCode()
    {
        return (((base.GetHashCode() * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(ApplicationId)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ServicePrincipalName)) * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(OwnerId)) * -1521134295 + EqualityComparer<IRoleScopes>.Default.GetHashCode(RoleScopes);
    }

    /// <summary>
    /// Equal only when the base comparison holds and all four fields match. RoleScopes uses the
    /// default comparer, so two distinct RoleScopes objects count as equal only if their own Equals
    /// says so.
    /// </summary>
    public bool Equals(TorrinixServicePrincipal other)
    {
        return (object)this == other || (base.Equals(other as TorrinixPrincipal) && EqualityComparer<Guid>.Default.Equals(ApplicationId, other.ApplicationId) && EqualityComparer<string>.Default.Equals(ServicePrincipalName, other.ServicePrincipalName) && EqualityComparer<Guid>.Default.Equals(OwnerId, other.OwnerId) && EqualityComparer<IRoleScopes>.Default.Equals(RoleScopes, other.RoleScopes));
    }
    /// <summary>
    /// Record copy constructor used by with-expressions. RoleScopes is copied by reference, so the
    /// copy shares that instance with the original.
    /// </summary>
    private TorrinixServicePrincipal(TorrinixServicePrincipal original)
        : base(original)
    {
        ApplicationId = original.ApplicationId;
        ServicePrincipalName = original.ServicePrincipalName;
        OwnerId = original.OwnerId;
        RoleScopes = original.RoleScopes;
    }
}

public static class TorrinixServicePrincipalJsonSerializer
{
    /// <summary>
    /// Parses an element that is itself the principal object. The overloads that take propertyName
    /// pass this method as the per-item parser for a named member or array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixServicePrincipal GetTorrinixServicePrincipal(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixServicePrincipal GetTorrinixServicePrincipal(this JsonElement element, string propertyName) => element.GetObject<TorrinixServicePrincipal>(propertyName, GetTorrinixServicePrincipal);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixServicePrincipal TryGetTorrinixServicePrincipal(this JsonElement element, string propertyName) => element.TryGetObject<TorrinixServicePrincipal>(propertyName, GetTorrinixServicePrincipal);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixServicePrincipal> GetTorrinixServicePrincipalArray(this JsonElement element) => element.GetObjectArray<TorrinixServicePrincipal>(GetTorrinixServicePrincipal);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixServicePrincipal> GetTorrinixServicePrincipalArray(this JsonElement element, string propertyName) => element.GetObjectArray<TorrinixServicePrincipal>(propertyName, GetTorrinixServicePrincipal);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixServicePrincipal> TryGetTorrinixServicePrincipalArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<TorrinixServicePrincipal>(propertyName, GetTorrinixServicePrincipal);
    /// <summary>
    /// Reads the same element into a TorrinixServicePrincipalController instead of the record. It
    /// is internal, so only this assembly can call it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static TorrinixServicePrincipalController GetTorrinixServicePrincipalController(this JsonElement element) => new(element);
}
public static class TorrinixServicePrincipalXmlSerializer
{
    /// <summary>
    /// When prefix and manager are omitted, "ns" is used, and a manager is built that maps "ns" to
    /// urn:ieee:std:2030.5:ns, the namespace this record writes its element in.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixServicePrincipal GetTorrinixServicePrincipalFromElement(this XmlElement xmlElement,
        string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The named-member overloads apply the same defaults and pass the single-element overload as
    /// the per-item parser. Nested principals and arrays are therefore read under the same
    /// namespace setup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixServicePrincipal GetTorrinixServicePrincipalFromElement(this XmlElement xmlElement,
        string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTorrinixServicePrincipalFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixServicePrincipal TryGetTorrinixServicePrincipalFromElement(this XmlElement xmlElement,
        string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTorrinixServicePrincipalFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixServicePrincipal> GetTorrinixServicePrincipalArrayFromElement(this XmlElement xmlElement,
        string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTorrinixServicePrincipalFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixServicePrincipal> TryGetTorrinixServicePrincipalArrayFromElement(this XmlElement xmlElement,
        string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTorrinixServicePrincipalFromElement);

}
