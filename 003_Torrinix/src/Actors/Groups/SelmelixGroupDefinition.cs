using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Groups;

/// <summary>
///     Defines a Selmelix group.
/// </summary>
[XmlType(TypeName = "SelmelixGroupDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixGroupDefinition
    : VirtualActorGroupDefinition, ISelmelixGroupDefinition
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(SelmelixGroupDefinition);

    /// <summary>
    ///     Initializes a new instance of the <see cref="SelmelixGroupDefinition" /> class.
    /// </summary>
    /// <param name="name">The group name.</param>
    /// <param name="creationDate">The creation date.</param>
    /// <param name="description">The description of the definition.</param>
    /// <param name="hashTags">The hash Tags associated with the definition.</param>
    /// <param name="isDefault">The DefaultGroup value of the definition.</param>
    /// <param name="isRemoved">The IsRemoved state of the definition.</param>
    /// <param name="removedDate">The RemovedDate of the definition.</param>
    /// <param name="roleScopes">The RoleScopes that apply to the definition.</param>
    public SelmelixGroupDefinition(string name,
        long? creationDate = default,
        string description = null,
        IEnumerable<string> hashTags = null,
        bool? isDefault = default,
        bool? isRemoved = default,
        DateTimeOffset? removedDate = default,
        IRoleScopes roleScopes = null)
        : base(name, description, hashTags, isRemoved, removedDate)
    {
        // The definition keeps its own role scopes, whereas the group passes them to its base
        // constructor. The two records therefore hold RoleScopes at different levels of the
        // hierarchy.
        CreationDate = creationDate;
        IsDefault = isDefault;
        RoleScopes = roleScopes;
    }


    /// <summary>
    ///     Initializes a new instance of the <see cref="SelmelixGroupDefinition" /> class.
    /// </summary>
    /// <param name="json">The JSON.</param>
    internal SelmelixGroupDefinition(JsonElement json)
        : base(json)
    {
        // The base constructor reads the shared fields first. These three are optional, so a JSON
        // object without them yields null properties rather than failing.
        CreationDate = json.TryGetInt64("creationDate");
        IsDefault = json.TryGetBoolean("isDefault");
        RoleScopes = json.TryGetRoleScopes("roleScopes");
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="SelmelixGroupDefinition" /> class.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace mgr.</param>
    internal SelmelixGroupDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Reading XML mirrors the JSON constructor: each element is optional and absent elements
        // leave the property null.
        CreationDate = xmlElement.TryGetInt64FromElement("creationDate", defaultPrefix, nsmgr);
        IsDefault = xmlElement.TryGetBooleanFromElement("isDefault", defaultPrefix, nsmgr);
        // Role scopes are looked up with defaultPrefix, like creationDate and isDefault, so the
        // element is matched in the namespace it is written in.
        RoleScopes = xmlElement.TryGetRoleScopesFromElement("roleScopes", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    [JsonPropertyName("creationDate"), XmlElement("creationDate")]
    public long? CreationDate
    {
        get;
        init;
    }

    /// <inheritdoc />
    [JsonPropertyName("isDefault"), XmlElement("isDefault")]
    public bool? IsDefault
    {
        get;
        init;
    }

    /// <inheritdoc />
    [JsonPropertyName("roleScopes"), XmlElement("roleScopes")]
    public IRoleScopes RoleScopes
    {
        get;
        init;
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // The base fields are written before these, so the JSON property order is the base fields,
        // then creationDate, isDefault and roleScopes. The Safe writers take nullable values, so a
        // null property does not stop serialization.
        writer.SafeWriteInt64("creationDate", CreationDate);
        writer.SafeWriteBoolean("isDefault", IsDefault);
        writer.SafeWriteObject("roleScopes", RoleScopes);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is always named after this type and placed in the IEEE 2030.5 namespace,
        // matching the XmlType attribute on the record. Attributes must be written before child
        // elements or the XmlWriter rejects them.
        await writer.WriteStartElementAsync(null, nameof(SelmelixGroupDefinition), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // A null namespace and prefix let these elements inherit the namespace of the enclosing
        // element written by ToXmlAsync.
        await writer.SafeWriteInt64ToElementAsync("creationDate", null, null, CreationDate).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("isDefault", null, null, IsDefault).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("roleScopes", null, null, RoleScopes).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(SelmelixGroupDefinition));
        builder.Append(" { ");
        // PrintMembers always returns true here, so the output always ends with a space before the
        // closing brace. For example: "SelmelixGroupDefinition { ..., RoleScopes = x }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The comma is added only when the base printed something, so no separator leads when the
        // base printed nothing.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        // Nullable values with no value append nothing, so a missing creation date prints as
        // "CreationDate = ".
        builder.Append(nameof(ISelmelixGroupDefinition.CreationDate)).Append(" = ").Append(CreationDate);
        builder.Append(", ").Append(nameof(ISelmelixGroupDefinition.IsDefault)).Append(" = ").Append(IsDefault);
        builder.Append(", ").Append(nameof(ISelmelixGroupDefinition.RoleScopes)).Append(" = ").Append(RoleScopes);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode() => (((base.GetHashCode() * -1521134295) + EqualityComparer<long?>.Default.GetHashCode(CreationDate)) * -1521134295 + EqualityComparer<bool?>.Default.GetHashCode(IsDefault)) * -1521134295 + EqualityComparer<IRoleScopes>.Default.GetHashCode(RoleScopes);
}

/// <summary>
///     Json serialization extensions for SelmelixGroupDefinition objects.
/// </summary>
public static class SelmelixGroupDefinitionJsonSerializer
{
    /// <summary>
    ///     Gets a SelmelixGroupDefinition object from a json element.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <returns>A SelmelixGroupDefinition object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGroupDefinition GetSelmelixGroupDefinition(this JsonElement element)
        => new SelmelixGroupDefinition(element);

    /// <summary>
    ///     Gets a SelmelixGroupDefinition object from a json element property.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A SelmelixGroupDefinition object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGroupDefinition GetSelmelixGroupDefinition(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetSelmelixGroupDefinition);

    /// <summary>
    ///     Gets a nullable SelmelixGroupDefinition object from a json element property.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A nullable SelmelixGroupDefinition object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGroupDefinition TryGetSelmelixGroupDefinition(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSelmelixGroupDefinition);

    /// <summary>
    ///     Gets an array of SelmelixGroupDefinition objects from a json element property.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <returns>A list of SelmelixGroupDefinition objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGroupDefinition> GetSelmelixGroupDefinitionArray(this JsonElement element)
        => element.GetObjectArray(GetSelmelixGroupDefinition);

    /// <summary>
    ///     Gets an array of SelmelixGroupDefinition objects from a json element property.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A list of SelmelixGroupDefinition objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGroupDefinition> GetSelmelixGroupDefinitionArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSelmelixGroupDefinition);

    /// <summary>
    ///     Gets an array of nullable SelmelixGroupDefinition objects from a json element property.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A list of SelmelixGroupDefinition objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGroupDefinition> TryGetSelmelixGroupDefinitionArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixGroupDefinition);
}

/// <summary>
///     XML serialization extensions for SelmelixGroupDefinition objects.
/// </summary>
public static class SelmelixGroupDefinitionXmlSerializer
{
    /// <summary>
    ///     Gets a SelmelixGroupDefinition object from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <returns>A SelmelixGroupDefinition object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGroupDefinition GetSelmelixGroupDefinitionFromElement(this XmlElement xmlElement,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => new SelmelixGroupDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    ///     Gets a SelmelixGroupDefinition object from an XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A SelmelixGroupDefinition object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGroupDefinition GetSelmelixGroupDefinitionFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGroupDefinitionFromElement);

    /// <summary>
    ///     Gets a nullable SelmelixGroupDefinition object from an XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A nullable SelmelixGroupDefinition object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGroupDefinition TryGetSelmelixGroupDefinitionFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGroupDefinitionFromElement);

    /// <summary>
    ///     Gets an array of SelmelixGroupDefinition objects from an XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A list of SelmelixGroupDefinition objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGroupDefinition> GetSelmelixGroupDefinitionArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGroupDefinitionFromElement);

    /// <summary>
    ///     Gets an array of nullable SelmelixGroupDefinition objects from an XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A list of SelmelixGroupDefinition objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGroupDefinition> TryGetSelmelixGroupDefinitionArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGroupDefinitionFromElement);
}
