namespace Torrinix.Principals.Groups.Requests;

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

/// <summary>
///     Notifies that a user has been added to a group in response to an
///     <see cref="AddUserMemberRequestMessage" />.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddUserMemberNotificationMessage")]
public sealed record AddUserMemberNotificationMessage : NotificationMessage
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="AddUserMemberNotificationMessage" /> record.
    /// </summary>
    /// <param name="request">The request that caused the notification.</param>
    /// <param name="response">The response to the request.</param>
    /// <param name="targetActorId">The identifier of the actor being notified.</param>
    public AddUserMemberNotificationMessage(
        IAddUserMemberRequestMessage request,
        IResponseMessage response,
        Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// The notification has no members of its own, so reading from JSON is entirely up to the base
    /// constructor.
    /// </summary>
    internal AddUserMemberNotificationMessage(JsonElement json) : base(json)
    {
    }

    /// <summary>
    /// Takes only the base fields; RequestType is a fixed value for this record and is not read
    /// back.
    /// </summary>
    internal AddUserMemberNotificationMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute on this record so the
        // XML readers can find the notification by name.
        await writer.WriteStartElementAsync(null, "AddUserMemberNotificationMessage", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);

        // Attributes go out before the child elements, because XmlWriter cannot add an attribute
        // once element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Writes only the base elements, since this record has none of its own.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Closes the element opened at the start of this method.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [XmlElement("_rt"), JsonPropertyName("_rt")]
    public override string RequestType => @"Principals/Groups/Requests/AddUserMember";

    #region Object Overrides

    /// <inheritdoc />
    public override string ToString()
    {
        // Written out in the shape of the record's own generated text,
        // "AddUserMemberNotificationMessage { ... }".
        var builder = new StringBuilder();

        builder.Append(nameof(AddUserMemberNotificationMessage));
        builder.Append(" { ");
        // The space before "}" is added only when the base printed something.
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
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Copy constructor for "with" expressions; all of the state lives in the base record, so there
    /// is nothing to copy here.
    /// </summary>
    private AddUserMemberNotificationMessage(AddUserMemberNotificationMessage original) : base(original)
    {
    }

    /// <inheritdoc />
    public bool Equals(AddUserMemberNotificationMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(AddUserMemberNotificationMessage);

    #endregion
}

/// <summary>
///     Provides extension methods for JSON deserialization into <see cref="AddUserMemberNotificationMessage" />
///     instances.
/// </summary>
public static class AddUserMemberNotificationMessageJsonSerializer
{
    #region Static Methods

    /// <summary>
    ///     Converts a <see cref="JsonElement" /> into a typed <see cref="AddUserMemberNotificationMessage" />
    ///     instance.
    /// </summary>
    /// <param name="element">The source <see cref="JsonElement" /> positioned at the target object root.</param>
    /// <returns>A new instance of <see cref="AddUserMemberNotificationMessage" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberNotificationMessage GetAddUserMemberNotificationMessage(this JsonElement element) =>
        new(element);

    /// <summary>
    ///     Retrieves a required property from the current JSON element and converts it to
    ///     <see cref="AddUserMemberNotificationMessage" />.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> containing the required property.</param>
    /// <param name="propertyName">The exact wire name of the JSON property.</param>
    /// <returns>The deserialized <see cref="AddUserMemberNotificationMessage" /> instance.</returns>
    /// <exception cref="JsonException">Thrown when the property is absent, null, or fails conversion.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberNotificationMessage GetAddUserMemberNotificationMessage(this JsonElement element,
        string propertyName) => element.GetObject<AddUserMemberNotificationMessage>(propertyName,
        GetAddUserMemberNotificationMessage);

    /// <summary>
    ///     Attempts to retrieve and convert an optional property to <see cref="AddUserMemberNotificationMessage" />.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> to search.</param>
    /// <param name="propertyName">The exact wire name of the JSON property.</param>
    /// <returns>
    ///     The deserialized <see cref="AddUserMemberNotificationMessage" /> instance if the property is present and
    ///     valid; otherwise, <see langword="null" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberNotificationMessage? TryGetAddUserMemberNotificationMessage(this JsonElement element,
        string propertyName) => element.TryGetObject(propertyName, GetAddUserMemberNotificationMessage);

    /// <summary>
    ///     Converts a <see cref="JsonElement" /> representing a JSON array into a strongly typed
    ///     <see cref="IReadOnlyList{T}" />.
    /// </summary>
    /// <param name="element">The JSON element containing the array payload.</param>
    /// <returns>A read-only list of deserialized <see cref="AddUserMemberNotificationMessage" /> instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberNotificationMessage> GetAddUserMemberNotificationMessageArray(
        this JsonElement element) => element.GetObjectArray(GetAddUserMemberNotificationMessage);

    /// <summary>
    ///     Retrieves a required JSON array property from the current element and converts it to a strongly typed
    ///     collection.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> containing the target array node.</param>
    /// <param name="propertyName">The exact wire name of the JSON property containing the array.</param>
    /// <returns>A read-only list of <see cref="AddUserMemberNotificationMessage" /> instances.</returns>
    /// <exception cref="JsonException">Thrown when the property is missing or not formed as a valid JSON array.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberNotificationMessage> GetAddUserMemberNotificationMessageArray(
        this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetAddUserMemberNotificationMessage);

    /// <summary>
    ///     Attempts to retrieve and convert an optional JSON array property to a strongly typed collection.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" /> where the search will be performed.</param>
    /// <param name="propertyName">The exact wire name of the target JSON property.</param>
    /// <returns>
    ///     A read-only list of deserialized <see cref="AddUserMemberNotificationMessage" /> instances if the property exists
    ///     as an array;
    ///     otherwise, <see langword="null" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberNotificationMessage>? TryGetAddUserMemberNotificationMessageArray(
        this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetAddUserMemberNotificationMessage);

    #endregion
}

/// <summary>
///     Provides static extension methods for hydrating XML elements into strongly-typed
///     <see cref="AddUserMemberNotificationMessage" /> object models.
/// </summary>
public static class AddUserMemberNotificationMessageXmlSerializer
{
    #region Static Methods

    /// <summary>
    ///     Maps an XML element payload directly to an <see cref="AddUserMemberNotificationMessage" /> instance.
    /// </summary>
    /// <param name="xmlElement">
    ///     The parent .NET <see cref="XmlElement" /> containing the <c>AddUserMemberNotificationMessage</c>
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
    /// <returns>An hydrated <see cref="AddUserMemberNotificationMessage" /> record instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberNotificationMessage GetAddUserMemberNotificationMessageFromElement(
        this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix));

    /// <summary>
    ///     Navigates to a specific named child node element and maps its contents to an
    ///     <see cref="AddUserMemberNotificationMessage" /> instance.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the targeted node.</param>
    /// <param name="propertyName">The child element tag name to extract and project.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>The parsed <see cref="AddUserMemberNotificationMessage" /> instance.</returns>
    /// <exception cref="XmlSchemaException">
    ///     Thrown if the named child element cannot be located or is completely empty.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberNotificationMessage
        GetAddUserMemberNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
                GetAddUserMemberNotificationMessageFromElement);

    /// <summary>
    ///     Attempts to navigate to a specific named child node element and map its contents to an
    ///     <see cref="AddUserMemberNotificationMessage" /> instance safely.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the targeted node.</param>
    /// <param name="propertyName">The child element tag name to extract and project.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>
    ///     The parsed <see cref="AddUserMemberNotificationMessage" /> instance or <see langword="null" /> if the node node
    ///     is missing or empty.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberNotificationMessage? TryGetAddUserMemberNotificationMessageFromElement(
        this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
                GetAddUserMemberNotificationMessageFromElement);

    /// <summary>
    ///     Retrieves a required child node collection from an XML document tree and projects each nested element
    ///     to an <see cref="AddUserMemberNotificationMessage" /> instance.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the collection subtree.</param>
    /// <param name="propertyName">The child element tag name of the collection to extract and iterate.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>
    ///     An immutable array of <see cref="AddUserMemberNotificationMessage" /> instances mapped from the nested
    ///     children.
    /// </returns>
    /// <exception cref="XmlSchemaException">Thrown if the container node is missing or empty.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberNotificationMessage> GetAddUserMemberNotificationMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        (IReadOnlyList<AddUserMemberNotificationMessage>)xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
                GetAddUserMemberNotificationMessageFromElement) ??
        throw new XmlSchemaException(
            $"{nameof(xmlElement)} doesn't contains a strongly typed AddUserMemberNotificationMessageArray within propertyName[{propertyName}]");

    /// <summary>
    ///     Attempts to retrieve a child node collection from an XML document tree and project each nested element
    ///     to an <see cref="AddUserMemberNotificationMessage" /> instance safely.
    /// </summary>
    /// <param name="xmlElement">The parent .NET <see cref="XmlElement" /> container containing the collection subtree.</param>
    /// <param name="propertyName">The child element tag name of the collection to extract and iterate.</param>
    /// <param name="defaultPrefix">An optional fallback namespace prefix context string. Defaults to <c>"ns"</c>.</param>
    /// <param name="nsmgr">An optional fallback <see cref="XmlNamespaceManager" /> scope resolver.</param>
    /// <returns>
    ///     An immutable array of <see cref="AddUserMemberNotificationMessage" /> instances mapped from the nested
    ///     children, or
    ///     <see langword="null" /> if the container node is missing, empty, or contains no valid projectible elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberNotificationMessage>? TryGetAddUserMemberNotificationMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix),
            GetAddUserMemberNotificationMessageFromElement);

    #endregion
}
