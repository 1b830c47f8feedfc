using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Principals.Groups.Requests;

/// <summary>
/// Request message for adding one or more members to a group via a User.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddUserMemberRequestMessage")]
public sealed record AddUserMemberRequestMessage : RequestMessage, IAddUserMemberRequestMessage
{
    /// <summary>
    /// Backing field for TargetUserId. Equality and the hash code read this field directly, so both
    /// must keep using the same source as the property.
    /// </summary>
    private readonly Guid _targetUserId;

    /// <summary>
    /// Initializes a new instance of the <see cref="AddUserMemberRequestMessage"/> class.
    /// </summary>
    public AddUserMemberRequestMessage(IMessage correlation,
        Guid actorId,
        Guid targetUserId,
        RequestSource? source = default) : base(correlation, actorId, source) => TargetUserId = targetUserId;

    /// <summary>
    /// The base fields are read first, then the "targetUserId" property. This name has to stay in
    /// step with ToJson, or a round trip loses the target user.
    /// </summary>
    internal AddUserMemberRequestMessage(JsonElement json) : base(json)
        => TargetUserId = json.GetGuid("targetUserId");
    /// <summary>
    /// The "targetUserId" child is resolved using the caller's prefix and namespace manager, so it
    /// must sit in the same namespace as the base elements.
    /// </summary>
    internal AddUserMemberRequestMessage(XmlElement xmlElement, 
        string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) 
        => TargetUserId = xmlElement.GetGuidFromElement("targetUserId", defaultPrefix, nsmgr);

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base fields are written first and the target user last. This keeps the JSON layout
        // in step with the XML element order written below.
        base.ToJson(writer);
        // Uses the same property name that the JSON constructor reads back.
        writer.WriteGuid("targetUserId", TargetUserId);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute so that readers can find
        // the request by name.
        await writer.WriteStartElementAsync(null, 
            "AddUserMemberRequestMessage", 
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before any child elements, because XmlWriter cannot add attributes
        // once content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Calls the override below, so the child content includes targetUserId after the base
        // elements.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above. Without it, later output would be nested inside this
        // request.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first. Some XML readers rely on element order, so targetUserId is
        // always written last.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // A null prefix and namespace make the element inherit the enclosing request element's
        // namespace. The casts pick the string overload of the helper.
        await writer.WriteGuidToElementAsync("targetUserId", (string?)null, (string?)null, TargetUserId).ConfigureAwait(false);
    }

    /// <summary>
    /// The fully qualified type of the message serialized using the '/' character as
    /// a namespace identifier and not including the version number
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Principals/Groups/Requests/AddUserMember";

    /// <summary>
    /// The global identifier for the targeted user.
    /// </summary>
    [JsonPropertyName("targetUserId")]
    [XmlElement("targetUserId")]
    public Guid TargetUserId
    {
        // Reads and writes go through the field, which keeps the property and the equality members
        // in agreement.
        get => _targetUserId;
        // The value can only be set at construction or in a with-expression, so the hash code
        // stays stable for the life of the record.
        init => _targetUserId = value;
    }

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new AddUserMemberNotificationMessage(this, response, targetActorId);

    /// <inheritdoc/>
    public override string ToString()
    {
        // Follows the record ToString format. For example, this prints
        // "AddUserMemberRequestMessage { ..., TargetUserId = <guid> }".
        var sb = new System.Text.StringBuilder();
        sb.Append("AddUserMemberRequestMessage");
        sb.Append(" { ");
        // The space before the brace is added only if PrintMembers reported that it wrote
        // something.
        if (PrintMembers(sb)) { sb.Append(' '); }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // A comma goes in only when the base record printed members, so the output never starts
        // with ", ".
        if (base.PrintMembers(builder))
            builder.Append(", ");

        // nameof keeps the label correct if the property is renamed.
        builder.Append($"{nameof(TargetUserId)} = ");
        // Uses the default "D" Guid format, for example "00000000-0000-0000-0000-000000000000".
        builder.Append(TargetUserId.ToString());
        // Always returns true because TargetUserId was printed, so ToString adds the space before
        // the closing brace.
        return true;
    }

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(_targetUserId);

    /// <inheritdoc/>
    public bool Equals(AddUserMemberRequestMessage? other)
        => ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<Guid>.Default.Equals(_targetUserId, other!._targetUserId));
}

/// <summary>
/// Provides json deserialization methods for the AddUserMemberRequestMessage class.
/// </summary>
public static class AddUserMemberRequestMessageJsonSerializer
{
    /// <summary>
    /// Retrieves a AddUserMemberRequestMessage object from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the object.</param>
    /// <returns>The AddUserMemberRequestMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage GetAddUserMemberRequestMessage(this JsonElement element)
        => new(element);

    /// <summary>
    /// Retrieves a AddUserMemberRequestMessage object for the named property from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the property.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The AddUserMemberRequestMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage GetAddUserMemberRequestMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetAddUserMemberRequestMessage);

    /// <summary>
    /// Retrieves a AddUserMemberRequestMessage object for the named property from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the property.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The AddUserMemberRequestMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage? TryGetAddUserMemberRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetAddUserMemberRequestMessage);

    /// <summary>
    /// Retrieves a list of AddUserMemberRequestMessage objects from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the array.</param>
    /// <returns>The list of AddUserMemberRequestMessage objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberRequestMessage> GetAddUserMemberRequestMessageArray(this JsonElement element)
        => element.GetObjectArray(GetAddUserMemberRequestMessage);

    /// <summary>
    /// Retrieves a list of AddUserMemberRequestMessage objects for the named property from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the array.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The list of AddUserMemberRequestMessage objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberRequestMessage> GetAddUserMemberRequestMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetAddUserMemberRequestMessage);

    /// <summary>
    /// Retrieves a list of AddUserMemberRequestMessage objects for the named property from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the array.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The list of AddUserMemberRequestMessage objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberRequestMessage>? TryGetAddUserMemberRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetAddUserMemberRequestMessage);
}

/// <summary>
/// Provides xml deserialization methods for the AddUserMemberRequestMessage class.
/// </summary>
public static class AddUserMemberRequestMessageXmlSerializer
{
    /// <summary>
    /// Retrieves a AddUserMemberRequestMessage object from an Xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the object.</param>
    /// <param name="defaultPrefix">(optional) The default namespace prefix.</param>
    /// <param name="nsmgr">(optional) The XmlNamespace manager.</param>
    /// <returns>The AddUserMemberRequestMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage GetAddUserMemberRequestMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Retrieves a AddUserMemberRequestMessage object for the named child element from an Xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the child element.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">(optional) The default namespace prefix.</param>
    /// <param name="nsmgr">(optional) The XmlNamespace manager.</param>
    /// <returns>The AddUserMemberRequestMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage GetAddUserMemberRequestMessageFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddUserMemberRequestMessageFromElement);

    /// <summary>
    /// Retrieves a AddUserMemberRequestMessage object for the named child element from an Xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the child element.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">(optional) The default namespace prefix.</param>
    /// <param name="nsmgr">(optional) The XmlNamespace manager.</param>
    /// <returns>The AddUserMemberRequestMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUserMemberRequestMessage? TryGetAddUserMemberRequestMessageFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddUserMemberRequestMessageFromElement);

    /// <summary>
    /// Retrieves a list of AddUserMemberRequestMessage objects for the named child elements from an Xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the child element.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">(optional) The default namespace prefix.</param>
    /// <param name="nsmgr">(optional) The XmlNamespace manager.</param>
    /// <returns>The list of AddUserMemberRequestMessage objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberRequestMessage> GetAddUserMemberRequestMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddUserMemberRequestMessageFromElement);

    /// <summary>
    /// Retrieves a list of AddUserMemberRequestMessage objects for the named child elements from an Xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the child element.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">(optional) The default namespace prefix.</param>
    /// <param name="nsmgr">(optional) The XmlNamespace manager.</param>
    /// <returns>The list of AddUserMemberRequestMessage objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUserMemberRequestMessage> TryGetAddUserMemberRequestMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddUserMemberRequestMessageFromElement);
}
