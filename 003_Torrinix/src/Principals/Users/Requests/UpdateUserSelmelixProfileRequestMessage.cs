using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// UpdateUserSelmelixProfileRequestMessage
/// </summary>
[XmlType(TypeName = "UpdateUserSelmelixProfileRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UpdateUserSelmelixProfileRequestMessage : RequestMessage<IUserSelmelixProfileRequest>, IUpdateUserSelmelixProfileRequestMessage, Torrinix.Messaging.IRequestMessage<IUserSelmelixProfileRequest>, Torrinix.Messaging.IRequestMessage, Torrinix.Messaging.IMessage, Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize, System.IEquatable<UpdateUserSelmelixProfileRequestMessage>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateUserSelmelixProfileRequestMessage" /> class.
    /// </summary>
    /// <param name="correlation">The correlation message.</param>
    /// <param name="actorId">The actor identifier.</param>
    /// <param name="request">The request.</param>
    /// <param name="source">The request source.</param>
    public UpdateUserSelmelixProfileRequestMessage(IMessage correlation, System.Guid actorId, IUserSelmelixProfileRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateUserSelmelixProfileRequestMessage" /> class.
    /// </summary>
    /// <param name="json">The JSON element.</param>
    internal UpdateUserSelmelixProfileRequestMessage(global::System.Text.Json.JsonElement json) : base(json.GetUserSelmelixProfileRequest("request"), json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateUserSelmelixProfileRequestMessage" /> class.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The XML namespace prefix.</param>
    /// <param name="nsmgr">The XML Namespace Manager.</param>
    internal UpdateUserSelmelixProfileRequestMessage(global::System.Xml.XmlElement xmlElement, global::System.String defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement.GetUserSelmelixProfileRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
        // No fields are added to the base request, so the JSON output is exactly what the base
        // class writes. The type string that distinguishes this message is carried by the
        // overridden Type property, which is tagged with the JSON name "_t".
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element is written with a null prefix and the urn:ieee:std:2030.5:ns
        // namespace, which leaves the writer free to choose or reuse a prefix. The element name
        // matches the XmlType attribute so that output and type mapping agree.
        await writer.WriteStartElementAsync(null, "UpdateUserSelmelixProfileRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child element or text content. XmlWriter only
        // accepts attributes while the start tag is still open.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // This closes the element opened above. If it were skipped, the base class's elements
        // would end up nested inside whatever the caller writes next.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [global::System.Text.Json.Serialization.JsonPropertyName("_t")]
    [global::System.Xml.Serialization.XmlElement("_t")]
    public override string Type
    {
        // This string must stay identical to RequestType in
        // UpdateUserSelmelixProfileNotificationMessage. The two values tie a notification back to
        // the request that produced it.
        get => "Principals/Users/Requests/UpdateUserSelmelixProfile";
    }

    /// <inheritdoc />
    protected internal override global::Torrinix.Messaging.NotificationMessage ToNotification(global::Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId)
    {
        // Every notification built from this request copies the request together with the response
        // and addresses it to targetActorId. The notification type is fixed here and does not
        // depend on the response.
        return new UpdateUserSelmelixProfileNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("UpdateUserSelmelixProfileRequestMessage");
        sb.Append(" { ");
        // This follows the record ToString pattern. A space is placed before the closing brace
        // only when members were printed, so a message with no members prints as
        // "UpdateUserSelmelixProfileRequestMessage { }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override global::System.Int32 GetHashCode()
    {
        // The hash code is delegated to the base because this record declares no fields of its
        // own. This keeps the hash consistent with the Equals override below.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(UpdateUserSelmelixProfileRequestMessage other)
    {
        // Checking ReferenceEquals first returns true for the same instance without comparing
        // members. A null argument fails that check and is then handled by base.Equals.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// This is the copy constructor used by record with-expressions. It only forwards to the base,
    /// because all state lives in the base record.
    /// </summary>
    private UpdateUserSelmelixProfileRequestMessage(UpdateUserSelmelixProfileRequestMessage original) : base(original)
    {
    }
}

/// <summary>
/// Instance Serialization.
/// </summary>
public static class UpdateUserSelmelixProfileRequestMessageJsonSerializer
{
    /// <summary>
    /// Get UpdateUserSelmelixProfileRequestMessage from JSON root element.
    /// </summary>
    /// <param name="element">The JSON element</param>
    /// <returns>An UpdateUserSelmelixProfileRequestMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage GetUpdateUserSelmelixProfileRequestMessage(this global::System.Text.Json.JsonElement element)
    {
        // The JSON constructor reads the nested "request" property as the profile request and
        // passes the remaining JSON to the base, which parses the shared message fields.
        return new global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage(element);
    }

    /// <summary>
    /// Get UpdateUserSelmelixProfileRequestMessage from JSON element.
    /// </summary>
    /// <param name="element">The JSON element</param>
    /// <param name="propertyName">The name of the property value</param>
    /// <returns>An UpdateUserSelmelixProfileRequestMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage GetUpdateUserSelmelixProfileRequestMessage(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
    {
        // This reads the named property and hands it to the root-element overload, so nested
        // messages are parsed the same way as top-level ones.
        return element.GetObject<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage>(propertyName, GetUpdateUserSelmelixProfileRequestMessage);
    }

    /// <summary>
    /// Try Get UpdateUserSelmelixProfileRequestMessage from JSON element.
    /// </summary>
    /// <param name="element">The JSON element</param>
    /// <param name="propertyName">The name of the property value</param>
    /// <returns>An UpdateUserSelmelixProfileRequestMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage TryGetUpdateUserSelmelixProfileRequestMessage(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
    {
        return element.TryGetObject<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage>(propertyName, GetUpdateUserSelmelixProfileRequestMessage);
    }

    /// <summary>
    /// Element Array.
    /// </summary>
    /// <param name="element">The array element</param>
    /// <returns>The UpdateUserSelmelixProfileRequestMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage> GetUpdateUserSelmelixProfileRequestMessageArray(this global::System.Text.Json.JsonElement element)
    {
        // Each array item is parsed with the root-element overload, so every entry must be a full
        // message object that includes a "request" property.
        return element.GetObjectArray<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage>(GetUpdateUserSelmelixProfileRequestMessage);
    }

    /// <summary>
    /// Element Array.
    /// </summary>
    /// <param name="element">The array element</param>
    /// <param name="propertyName">The array property name.</param>
    /// <returns>The UpdateUserSelmelixProfileRequestMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage> GetUpdateUserSelmelixProfileRequestMessageArray(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
    {
        return element.GetObjectArray<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage>(propertyName, GetUpdateUserSelmelixProfileRequestMessage);
    }

    /// <summary>
    /// Try Element Array.
    /// </summary>
    /// <param name="element">The array element</param>
    /// <param name="propertyName">The array property name.</param>
    /// <returns>The UpdateUserSelmelixProfileRequestMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage> TryGetUpdateUserSelmelixProfileRequestMessageArray(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
    {
        return element.TryGetObjectArray<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage>(propertyName, GetUpdateUserSelmelixProfileRequestMessage);
    }
}

/// <summary>
/// Instance Serialization.
/// </summary>
public static class UpdateUserSelmelixProfileRequestMessageXmlSerializer
{
    /// <summary>
    /// Get UpdateUserSelmelixProfileRequestMessage from Element.
    /// </summary>
    /// <param name="xmlElement">The Xml element.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>An UpdateUserSelmelixProfileRequestMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage GetUpdateUserSelmelixProfileRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
    {
        // The XML constructor reads the "request" child with the supplied prefix and manager.
        // The "ns" default applies to the "request" child and to the message's own fields,
        // which the base reads.
        return new global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Get UpdateUserSelmelixProfileRequestMessage from Element.
    /// </summary>
    /// <param name="xmlElement">The Xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>An UpdateUserSelmelixProfileRequestMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage GetUpdateUserSelmelixProfileRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
    {
        // This applies the same "ns" and urn:ieee:std:2030.5:ns defaults as the root overload and
        // then delegates the named child element to that overload.
        return global::System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileRequestMessageFromElement);
    }

    /// <summary>
    /// Try Get UpdateUserSelmelixProfileRequestMessage from Element.
    /// </summary>
    /// <param name="xmlElement">The Xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>An UpdateUserSelmelixProfileRequestMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage TryGetUpdateUserSelmelixProfileRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
    {
        return global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileRequestMessageFromElement);
    }

    /// <summary>
    /// Element Array.
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The array property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The UpdateUserSelmelixProfileRequestMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage> GetUpdateUserSelmelixProfileRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
    {
        // All list items share the same namespace manager and are parsed with the root reader.
        return global::System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileRequestMessageFromElement);
    }

    /// <summary>
    /// Try Element Array.
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The array property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The UpdateUserSelmelixProfileRequestMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage> TryGetUpdateUserSelmelixProfileRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
    {
        return global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileRequestMessageFromElement);
    }
}
