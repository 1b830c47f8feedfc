namespace Torrinix.Principals.Groups.Requests;

#region Using Directives

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

#endregion

/// <summary>
///     Requests that a user be added as a member of the group identified by <see cref="GroupId" />.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddUserMemberRequestMessage")]
public sealed record AddUserMemberRequestMessage : RequestMessage,
                                                   IAddUserMemberRequestMessage
{
    /// <summary>
    /// This record is built only from JSON or XML here; base fields are read first and then
    /// "groupId", the same order ToJson writes them.
    /// </summary>
    internal AddUserMemberRequestMessage(JsonElement json) : base(json)
    {
        // The wire name "groupId" must match the one ToJson writes and the JsonPropertyName on
        // GroupId; if one is renamed alone, a round trip fails.
        GroupId = json.GetGuid("groupId");
    }

    /// <summary>
    /// Used by the XML serializer helpers, which always pass a non-null prefix (falling back to
    /// "ns") and a namespace manager.
    /// </summary>
    internal AddUserMemberRequestMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The group is read as a "groupId" child element, the name WriteXmlElementsAsync writes.
        GroupId = xmlElement.GetGuidFromElement("groupId", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members are written before groupId; groupId is always written, even when it is
        // Guid.Empty.
        base.ToJson(writer);
        // Keep this name in step with the JSON constructor and the JsonPropertyName attribute on
        // GroupId.
        writer.WriteGuid("groupId", GroupId);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute on this record.
        await writer.WriteStartElementAsync(null, "AddUserMemberRequestMessage", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);

        // Attributes have to be written before any child element, because XmlWriter cannot add an
        // attribute once content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Dispatches through the override below, so the base elements and then groupId end up
        // inside this element.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Closes the element opened above.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The base elements are written first and groupId last, the order the XML constructor
        // reads them in.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Null prefix and namespace make the writer use the namespace opened by ToXmlAsync.
        await writer.WriteGuidToElementAsync("groupId", null, null, GroupId).ConfigureAwait(false);
    }

    /// <inheritdoc />
    [XmlElement("_t"), JsonPropertyName("_t")]
    public override string Type => @"Principals/Groups/Requests/AddUserMember";

    /// <summary>
    ///     The identifier of the group the user is added to.
    /// </summary>
    [XmlElement("groupId"), JsonPropertyName("groupId")]
    public Guid GroupId
    {
        // Init-only, so the group is fixed for the life of the message and carried into copies
        // made with "with".
        get;
        // The value takes part in equality and in the hash, so it must not change after the record
        // is stored in a set or used as a key.
        init;
    }

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new AddUserMemberNotificationMessage(this, response, targetActorId);

    #region Object Overrides

    /// <inheritdoc />
    public override string ToString()
    {
        // Written out in the shape of the record's own generated text,
        // "AddUserMemberRequestMessage { ... }".
        var builder = new StringBuilder();

        builder.Append(nameof(AddUserMemberRequestMessage));
        builder.Append(" { ");
        // The space before "}" is added only when PrintMembers wrote something.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        // Closes the text whether or not any members were printed.
        builder.Append('}');

        // Returns the finished text without caching, so each call rebuilds it.
        return builder.ToString();
    }

    #endregion

    #region Record Overrides

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is added only when the base printed members, so GroupId never follows a
        // stray ", ".
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        // GroupId is always printed, which is why this method ends by returning true.
        builder.Append(nameof(GroupId));
        builder.Append(" = ");
        builder.Append(GroupId.ToString());
        // Returns true so that ToString adds the space before "}".
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Uses the same multiplier the compiler uses for records; Equals and this method both
        // combine the base members with GroupId, so equal requests hash alike.
        return (base.GetHashCode() * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(GroupId);
    }

    /// <summary>
    /// Copy constructor for "with" expressions; it has to copy GroupId itself, since the base copy
    /// constructor only knows the base members.
    /// </summary>
    private AddUserMemberRequestMessage(AddUserMemberRequestMessage original) : base(original)
    {
        // Any member added to this record must be copied here as well, or copies made with "with"
        // lose it.
        GroupId = original.GroupId;
    }

    /// <inheritdoc />
    public bool Equals(AddUserMemberRequestMessage? other) =>
        ReferenceEquals(this, other) ||
        (base.Equals(other) && EqualityComparer<Guid>.Default.Equals(GroupId, other.GroupId));

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(AddUserMemberRequestMessage);

    #endregion
}

/// <summary>
///     Provides extension methods for JSON deserialization into <see cref="AddUserMemberRequestMessage" />
///     instances.
/// </summary>
public static class AddUserMemberRequestMessageJsonSerializer
{
    #region Static Methods

    /// <summary>
    ///     Converts a <see cref="JsonElement" /> into a typed <see cref="AddUserMemberRequestMessage" />
    ///     instance.
    /// </summary>
    /// <param name="element">The source <see cref="JsonElement" /> positioned at the target object root.</param>
    /// <returns>A new instance of <see cref="AddUserMemberRequestMessage" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage GetAddUserMemberRequestMessage(this JsonElement element) => new(element);

    /// <summary>
    ///     Retrieves a required property from the current JSON element and converts it to
    ///     <see cref="AddUserMemberRequestMessage" />.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> containing the required property.</param>
    /// <param name="propertyName">The exact wire name of the JSON property.</param>
    /// <returns>The deserialized <see cref="AddUserMemberRequestMessage" /> instance.</returns>
    /// <exception cref="JsonException">Thrown when the property is absent, null, or fails conversion.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage GetAddUserMemberRequestMessage(this JsonElement element,
        string propertyName) =>
        element.GetObject<AddUserMemberRequestMessage>(propertyName,
            GetAddUserMemberRequestMessage);

    /// <summary>
    ///     Attempts to retrieve and convert an optional property to <see cref="AddUserMemberRequestMessage" />.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> to search.</param>
    /// <param name="propertyName">The exact wire name of the JSON property.</param>
    /// <returns>
    ///     The deserialized <see cref="AddUserMemberRequestMessage" /> instance if the property is present and
    ///     valid; otherwise, <see langword="null" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage? TryGetAddUserMemberRequestMessage(this JsonElement element,
        string propertyName) =>
        element.TryGetObject(propertyName,
            GetAddUserMemberRequestMessage);

    /// <summary>
    ///     Converts a <see cref="JsonElement" /> representing a JSON array into a strongly typed
    ///     <see cref="IReadOnlyList{T}" />.
    /// </summary>
    /// <param name="element">The JSON element containing the array payload.</param>
    /// <returns>A read-only list of deserialized <see cref="AddUserMemberRequestMessage" /> instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberRequestMessage>
        GetAddUserMemberRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetAddUserMemberRequestMessage);

    /// <summary>
    ///     Retrieves a required JSON array property from the current element and converts it to a strongly typed
    ///     collection.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> containing the target array node.</param>
    /// <param name="propertyName">The exact wire name of the JSON property containing the array.</param>
    /// <returns>A read-only list of <see cref="AddUserMemberRequestMessage" /> instances.</returns>
    /// <exception cref="JsonException">Thrown when the property is missing or not formed as a valid JSON array.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberRequestMessage> GetAddUserMemberRequestMessageArray(
        this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetAddUserMemberRequestMessage);

    /// <summary>
    ///     Attempts to retrieve and convert an optional JSON array property to a strongly typed collection.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> where the search will be performed.</param>
    /// <param name="propertyName">The exact wire name of the target JSON property.</param>
    /// <returns>
    ///     A read-only list of deserialized <see cref="AddUserMemberRequestMessage" /> instances if the property exists as an
    ///     array;
    ///     otherwise, <see langword="null" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberRequestMessage>? TryGetAddUserMemberRequestMessageArray(
        this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetAddUserMemberRequestMessage);

    #endregion
}

/// <summary>
///     Provides static extension methods for hydrating XML elements into strongly-typed
///     <see cref="AddUserMemberRequestMessage" /> object models.
/// </summary>
public static class AddUserMemberRequestMessageXmlSerializer
{
    #region Static Methods

    /// <summary>
    ///     Maps an XML element payload directly to an <see cref="AddUserMemberRequestMessage" /> instance.
    /// </summary>
    /// <param name="xmlElement">
    ///     The parent .NET <see cref="XmlElement" /> containing the <c>AddUserMemberRequestMessage</c> subtree.
    /// </param>
    /// <param name="defaultPrefix">
    ///     An optional fallback namespace prefix context string. Defaults to <c>"ns"</c> when omitted or
    ///     <see langword="null" />.
    /// </param>
    /// <param name="nsmgr">
    ///     An optional <see cref="XmlNamespaceManager" /> scope resolver. If <see langword="null" />, a default root lookup
    ///     is synthesized via <see cref="XmlSerializationExtensions.DefaultNamespaceManager" />.
    /// </param>
    /// <returns>An hydrated <see cref="AddUserMemberRequestMessage" /> record instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage GetAddUserMemberRequestMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix));

    /// <summary>
    ///     Navigates to a specific named child node element and maps its contents to an
    ///     <see cref="AddUserMemberRequestMessage" /> instance.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the targeted node.</param>
    /// <param name="propertyName">The child element tag name to extract and project.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>The parsed <see cref="AddUserMemberRequestMessage" /> instance.</returns>
    /// <exception cref="XmlSchemaException">
    ///     Thrown if the named child element cannot be located or is completely empty.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage
        GetAddUserMemberRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
                GetAddUserMemberRequestMessageFromElement);

    /// <summary>
    ///     Attempts to navigate to a specific named child node element and map its contents to an
    ///     <see cref="AddUserMemberRequestMessage" /> instance safely.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the targeted node.</param>
    /// <param name="propertyName">The child element tag name to extract and project.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>
    ///     The parsed <see cref="AddUserMemberRequestMessage" /> instance or <see langword="null" /> if the node node is
    ///     missing or empty.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage?
        TryGetAddUserMemberRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
                GetAddUserMemberRequestMessageFromElement);

    /// <summary>
    ///     Retrieves a required child node collection from an XML document tree and projects each nested element
    ///     to an <see cref="AddUserMemberRequestMessage" /> instance.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the collection subtree.</param>
    /// <param name="propertyName">The child element tag name of the collection to extract and iterate.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>
    ///     An immutable array of <see cref="AddUserMemberRequestMessage" /> instances mapped from the nested
    ///     children.
    /// </returns>
    /// <exception cref="XmlSchemaException">Thrown if the container node is missing or empty.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberRequestMessage> GetAddUserMemberRequestMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
                GetAddUserMemberRequestMessageFromElement) ??
        throw new XmlSchemaException(
            $"{nameof(xmlElement)} doesn't contains a strongly typed AddUserMemberRequestMessageArray within propertyName[{propertyName}]");

    /// <summary>
    ///     Attempts to retrieve a child node collection from an XML document tree and project each nested element
    ///     to an <see cref="AddUserMemberRequestMessage" /> instance safely.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the collection subtree.</param>
    /// <param name="propertyName">The child element tag name of the collection to extract and iterate.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>
    ///     An immutable array of <see cref="AddUserMemberRequestMessage" /> instances mapped from the nested children, or
    ///     <see langword="null" /> if the container node is missing, empty, or contains no valid projectible
    ///     elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberRequestMessage>? TryGetAddUserMemberRequestMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
            GetAddUserMemberRequestMessageFromElement);

    #endregion
}
