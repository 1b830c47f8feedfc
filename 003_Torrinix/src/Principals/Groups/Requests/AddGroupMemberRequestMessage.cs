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
///     Requests that a member be added to the group identified by <see cref="GroupId" />.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddGroupMemberRequestMessage")]
public sealed record AddGroupMemberRequestMessage : RequestMessage,
                                                    IAddGroupMemberRequestMessage
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="AddGroupMemberRequestMessage" /> record.
    /// </summary>
    /// <param name="correlation">The message this request is correlated with.</param>
    /// <param name="actorId">The identifier of the actor issuing the request.</param>
    /// <param name="groupId">The identifier of the target group.</param>
    /// <param name="source">The optional origin of the request.</param>
    public AddGroupMemberRequestMessage(
        IMessage correlation,
        Guid actorId,
        Guid groupId,
        RequestSource? source = null) : base(correlation, actorId, source)
    {
        // Stores the target group after the base constructor has filled the shared request fields,
        // so a request built in code carries the same members as one read back from JSON or XML.
        GroupId = groupId;
    }

    /// <summary>
    /// Reads the base fields first and then "groupId", the same order in which ToJson writes them,
    /// so a JSON round trip gives back an equal record.
    /// </summary>
    internal AddGroupMemberRequestMessage(JsonElement json) : base(json)
    {
        // The wire name "groupId" here must match the one ToJson writes and the JsonPropertyName
        // on GroupId; if one is renamed alone, messages written by one side cannot be read by the
        // other.
        GroupId = json.GetGuid("groupId");
    }

    /// <summary>
    /// Used by the XML serializer helpers, which always pass a non-null prefix (falling back to
    /// "ns") and a namespace manager, so neither is null-checked here.
    /// </summary>
    internal AddGroupMemberRequestMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The group is looked up as a "groupId" child element through the given prefix and
        // namespace manager, matching the element name WriteXmlElementsAsync writes.
        GroupId = xmlElement.GetGuidFromElement("groupId", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members are written before groupId, so any reader that relies on property order
        // sees the shared fields first; groupId is always written, even when it is Guid.Empty.
        base.ToJson(writer);
        // Keep this name in step with the JSON constructor and the JsonPropertyName attribute on
        // GroupId.
        writer.WriteGuid("groupId", GroupId);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute on this record, or the
        // readers that locate the message by name will not find it.
        await writer.WriteStartElementAsync(null, "AddGroupMemberRequestMessage", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);

        // Attributes have to be written before any child element, because XmlWriter cannot add an
        // attribute once element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Dispatches through the override below, so the base elements and then groupId end up
        // inside this start element.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Closes the element opened above; every exit from this method has to pair the start and
        // end calls.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The base elements are written first and groupId last, the order the XML constructor
        // reads them in.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Null prefix and namespace make the writer use the namespace in scope, which is the one
        // opened by ToXmlAsync.
        await writer.WriteGuidToElementAsync("groupId", null, null, GroupId).ConfigureAwait(false);
    }

    /// <inheritdoc />
    [XmlElement("_t"), JsonPropertyName("_t")]
    public override string Type => @"Principals/Groups/Requests/AddGroupMember";

    /// <inheritdoc />
    [XmlElement("groupId"), JsonPropertyName("groupId")]
    public Guid GroupId
    {
        // Init-only: the group is fixed once the message is built, and copies made with "with"
        // keep it because the copy constructor carries it across.
        get;
        // The setter is init so the value that takes part in equality and in the hash cannot
        // change after the record is put in a set or used as a key.
        init;
    }

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new AddGroupMemberNotificationMessage(this, response, targetActorId);

    #region Object Overrides

    /// <inheritdoc />
    public override string ToString()
    {
        // Written out by hand in the shape of the record's own generated text,
        // "AddGroupMemberRequestMessage { ... }".
        var builder = new StringBuilder();

        builder.Append(nameof(AddGroupMemberRequestMessage));
        builder.Append(" { ");
        // The space before the closing brace is added only when PrintMembers wrote something, so a
        // record with no members prints as "AddGroupMemberRequestMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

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

        builder.Append(nameof(GroupId));
        builder.Append(" = ");
        builder.Append(GroupId.ToString());
        // Returns true because GroupId is always printed, which tells ToString to add the space
        // before "}".
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Mixes the base hash with GroupId using the same multiplier the compiler uses for
        // records; two requests that Equals treats as equal hash alike because both methods use
        // the base members and GroupId.
        return (base.GetHashCode() * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(GroupId);
    }

    /// <summary>
    /// Copy constructor used by "with" expressions; it has to copy GroupId itself, since the base
    /// copy constructor only knows the base members.
    /// </summary>
    private AddGroupMemberRequestMessage(AddGroupMemberRequestMessage original) : base(original)
    {
        // If a new member is added to this record it must be copied here as well, or copies made
        // with "with" lose it.
        GroupId = original.GroupId;
    }

    /// <inheritdoc />
    public bool Equals(AddGroupMemberRequestMessage? other) =>
        ReferenceEquals(this, other) ||
        (base.Equals(other) && EqualityComparer<Guid>.Default.Equals(GroupId, other.GroupId));

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(AddGroupMemberRequestMessage);

    #endregion
}

/// <summary>
///     Provides extension methods for JSON deserialization into <see cref="AddGroupMemberRequestMessage" />
///     instances.
/// </summary>
public static class AddGroupMemberRequestMessageJsonSerializer
{
    #region Static Methods

    /// <summary>
    ///     Converts a <see cref="JsonElement" /> into a typed <see cref="AddGroupMemberRequestMessage" />
    ///     instance.
    /// </summary>
    /// <param name="element">The source <see cref="JsonElement" /> positioned at the target object root.</param>
    /// <returns>A new instance of <see cref="AddGroupMemberRequestMessage" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddGroupMemberRequestMessage GetAddGroupMemberRequestMessage(this JsonElement element) => new(element);

    /// <summary>
    ///     Retrieves a required property from the current JSON element and converts it to
    ///     <see cref="AddGroupMemberRequestMessage" />.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> containing the required property.</param>
    /// <param name="propertyName">The exact wire name of the JSON property.</param>
    /// <returns>The deserialized <see cref="AddGroupMemberRequestMessage" /> instance.</returns>
    /// <exception cref="JsonException">Thrown when the property is absent, null, or fails conversion.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddGroupMemberRequestMessage GetAddGroupMemberRequestMessage(this JsonElement element,
        string propertyName) =>
        element.GetObject<AddGroupMemberRequestMessage>(propertyName,
            GetAddGroupMemberRequestMessage);

    /// <summary>
    ///     Attempts to retrieve and convert an optional property to <see cref="AddGroupMemberRequestMessage" />.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> to search.</param>
    /// <param name="propertyName">The exact wire name of the JSON property.</param>
    /// <returns>
    ///     The deserialized <see cref="AddGroupMemberRequestMessage" /> instance if the property is present and
    ///     valid; otherwise, <see langword="null" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddGroupMemberRequestMessage? TryGetAddGroupMemberRequestMessage(this JsonElement element,
        string propertyName) =>
        element.TryGetObject(propertyName,
            GetAddGroupMemberRequestMessage);

    /// <summary>
    ///     Converts a <see cref="JsonElement" /> representing a JSON array into a strongly typed
    ///     <see cref="IReadOnlyList{T}" />.
    /// </summary>
    /// <param name="element">The JSON element containing the array payload.</param>
    /// <returns>A read-only list of deserialized <see cref="AddGroupMemberRequestMessage" /> instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddGroupMemberRequestMessage>
        GetAddGroupMemberRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetAddGroupMemberRequestMessage);

    /// <summary>
    ///     Retrieves a required JSON array property from the current element and converts it to a strongly typed
    ///     collection.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> containing the target array node.</param>
    /// <param name="propertyName">The exact wire name of the JSON property containing the array.</param>
    /// <returns>A read-only list of <see cref="AddGroupMemberRequestMessage" /> instances.</returns>
    /// <exception cref="JsonException">Thrown when the property is missing or not formed as a valid JSON array.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddGroupMemberRequestMessage> GetAddGroupMemberRequestMessageArray(
        this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetAddGroupMemberRequestMessage);

    /// <summary>
    ///     Attempts to retrieve and convert an optional JSON array property to a strongly typed collection.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> where the search will be performed.</param>
    /// <param name="propertyName">The exact wire name of the target JSON property.</param>
    /// <returns>
    ///     A read-only list of deserialized <see cref="AddGroupMemberRequestMessage" /> instances if the property exists as an
    ///     array;
    ///     otherwise, <see langword="null" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddGroupMemberRequestMessage>? TryGetAddGroupMemberRequestMessageArray(
        this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetAddGroupMemberRequestMessage);

    #endregion
}

/// <summary>
///     Provides static extension methods for hydrating XML elements into strongly-typed
///     <see cref="AddGroupMemberRequestMessage" /> object models.
/// </summary>
public static class AddGroupMemberRequestMessageXmlSerializer
{
    #region Static Methods

    /// <summary>
    ///     Maps an XML element payload directly to an <see cref="AddGroupMemberRequestMessage" /> instance.
    /// </summary>
    /// <param name="xmlElement">
    ///     The parent .NET <see cref="XmlElement" /> containing the <c>AddGroupMemberRequestMessage</c>
    ///     subtree.
    /// </param>
    /// <param name="defaultPrefix">
    ///     An optional fallback namespace prefix context string. Defaults to <c>"ns"</c> when omitted or
    ///     <see langword="null" />.
    /// </param>
    /// <param name="nsmgr">
    ///     An optional <see cref="XmlNamespaceManager" /> scope resolver. If <see langword="null" />, a default root lookup
    ///     is synthesized via <see cref="XmlSerializationExtensions.DefaultNamespaceManager" />.
    /// </param>
    /// <returns>An hydrated <see cref="AddGroupMemberRequestMessage" /> record instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddGroupMemberRequestMessage GetAddGroupMemberRequestMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix));

    /// <summary>
    ///     Navigates to a specific named child node element and maps its contents to an
    ///     <see cref="AddGroupMemberRequestMessage" /> instance.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the targeted node.</param>
    /// <param name="propertyName">The child element tag name to extract and project.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>The parsed <see cref="AddGroupMemberRequestMessage" /> instance.</returns>
    /// <exception cref="XmlSchemaException">
    ///     Thrown if the named child element cannot be located or is completely empty.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddGroupMemberRequestMessage
        GetAddGroupMemberRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
                GetAddGroupMemberRequestMessageFromElement);

    /// <summary>
    ///     Attempts to navigate to a specific named child node element and map its contents to an
    ///     <see cref="AddGroupMemberRequestMessage" /> instance safely.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the targeted node.</param>
    /// <param name="propertyName">The child element tag name to extract and project.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>
    ///     The parsed <see cref="AddGroupMemberRequestMessage" /> instance or <see langword="null" /> if the node
    ///     node is missing or empty.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddGroupMemberRequestMessage?
        TryGetAddGroupMemberRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
                GetAddGroupMemberRequestMessageFromElement);

    /// <summary>
    ///     Retrieves a required child node collection from an XML document tree and projects each nested element
    ///     to an <see cref="AddGroupMemberRequestMessage" /> instance.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the collection subtree.</param>
    /// <param name="propertyName">The child element tag name of the collection to extract and iterate.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>
    ///     An immutable array of <see cref="AddGroupMemberRequestMessage" /> instances mapped from the nested
    ///     children.
    /// </returns>
    /// <exception cref="XmlSchemaException">Thrown if the container node is missing or empty.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddGroupMemberRequestMessage> GetAddGroupMemberRequestMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        (IReadOnlyList<AddGroupMemberRequestMessage>)xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
                GetAddGroupMemberRequestMessageFromElement) ??
        throw new XmlSchemaException(
            $"{nameof(xmlElement)} doesn't contains a strongly typed AddGroupMemberRequestMessageArray within propertyName[{propertyName}]");

    /// <summary>
    ///     Attempts to retrieve a child node collection from an XML document tree and project each nested element
    ///     to an <see cref="AddGroupMemberRequestMessage" /> instance safely.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the collection subtree.</param>
    /// <param name="propertyName">The child element tag name of the collection to extract and iterate.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>
    ///     An immutable array of <see cref="AddGroupMemberRequestMessage" /> instances mapped from the nested
    ///     children, or
    ///     <see langword="null" /> if the container node is missing, empty, or contains no valid projectible
    ///     elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddGroupMemberRequestMessage>? TryGetAddGroupMemberRequestMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
            GetAddGroupMemberRequestMessageFromElement);

    #endregion
}
