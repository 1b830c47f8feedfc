using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Messaging;
using System.Text.Json;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Requests;

/// <summary>
/// Represents an add transaction request message.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddTransactionRequestMessage")]
public sealed record AddTransactionRequestMessage : RequestMessage<ITransactionDefinition>, IAddTransactionRequestMessage
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(AddTransactionRequestMessage);

    /// <summary>
    /// Initializes a new instance of the <see cref="AddTransactionRequestMessage"/> class.
    /// </summary>
    /// <param name="correlation">The correlation message id.</param>
    /// <param name="actorId">The Actor to initiate the request to.</param>
    /// <param name="request">The request.</param>
    /// <param name="source">The request source.</param>
    public AddTransactionRequestMessage(IMessage correlation, Guid actorId, ITransactionDefinition request, RequestSource? source = null)
        : base(correlation, actorId, request, source) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddTransactionRequestMessage"/> class.
    /// Json serialization.
    /// </summary>
    /// <param name="json">The json element.</param>
    internal AddTransactionRequestMessage(JsonElement json)
        : base(json.GetTransactionDefinition("request"), json) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddTransactionRequestMessage"/> class.
    /// </summary>
    /// <param name="xmlElement">The element that contains the data.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    internal AddTransactionRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetTransactionDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No fields are added here, so the JSON form is exactly what the base writes; the
        // "request" payload read by the JSON constructor must come from that base output.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace here must match the XmlType attribute on this record, or
        // a round trip through XML will not find its own output.
        await writer.WriteStartElementAsync(null, "AddTransactionRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child element, because XmlWriter rejects
        // attributes once content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc cref="IRequestMessage.Type"/>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Requests/AddTransaction";

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new AddTransactionNotificationMessage(this, response, targetActorId);

    /// <inheritdoc/>
    public override string ToString()
    {
        // The type name is written by hand, so renaming the record means changing this string as
        // well.
        var builder = new StringBuilder();
        builder.Append("AddTransactionRequestMessage");
        builder.Append(" { ");
        // PrintMembers returns true only when it wrote something, and the extra space then keeps
        // the output as "Name { members }" rather than "Name { members}".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // This type has no members of its own, so the printed text comes wholly from the base.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // No fields are added here, so the base hash stays consistent with the Equals below, which
        // likewise defers to the base.
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals(AddTransactionRequestMessage? other)
    {
        // The reference check is a shortcut for the same instance; the type match itself relies on
        // EqualityContract in the base record's equality.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor for record "with" expressions; it must stay private because the type is
    /// sealed.
    /// </summary>
    private AddTransactionRequestMessage(AddTransactionRequestMessage original) : base(original) { }
}

/// <summary>
/// extensions to deserialize <see cref="AddTransactionRequestMessage"/> from a JsonElement
/// </summary>
public static class AddTransactionRequestMessageJsonSerializer
{
    /// <summary>
    /// Gets the AddTransactionRequestMessage from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>The AddTransactionRequestMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransactionRequestMessage GetAddTransactionRequestMessage(this JsonElement element)
    {
        // Deserialization needs this extension, as the JSON constructor is internal; the payload
        // is read from the "request" property.
        return new AddTransactionRequestMessage(element);
    }

    /// <summary>
    /// Gets the AddTransactionRequestMessage from the JSON element at the specified property name.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The AddTransactionRequestMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransactionRequestMessage GetAddTransactionRequestMessage(this JsonElement element, string propertyName)
    {
        // Reads the message from the named property of this element; use
        // TryGetAddTransactionRequestMessage when the property may be absent.
        return element.GetObject(propertyName, GetAddTransactionRequestMessage);
    }

    /// <summary>
    /// Gets the AddTransactionRequestMessage from the JSON element at the specified property name, if it exists.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The AddTransactionRequestMessage, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransactionRequestMessage? TryGetAddTransactionRequestMessage(this JsonElement element, string propertyName)
    {
        // Returns null when the property is absent instead of a message with an empty payload.
        return element.TryGetObject(propertyName, GetAddTransactionRequestMessage);
    }

    /// <summary>
    /// Gets the AddTransactionRequestMessage array from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>The AddTransactionRequestMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddTransactionRequestMessage> GetAddTransactionRequestMessageArray(this JsonElement element)
    {
        // The element must itself be a JSON array, and each item becomes one message, in array
        // order.
        return element.GetObjectArray(GetAddTransactionRequestMessage);
    }

    /// <summary>
    /// Gets the AddTransactionRequestMessage array from the JSON element at the specified property name.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The AddTransactionRequestMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddTransactionRequestMessage> GetAddTransactionRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Same as the parameterless overload, but the array is read from the named property of
        // this element.
        return element.GetObjectArray(propertyName, GetAddTransactionRequestMessage);
    }

    /// <summary>
    /// Gets the AddTransactionRequestMessage array from the JSON element at the specified property name, if it exists.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The AddTransactionRequestMessage array, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddTransactionRequestMessage>? TryGetAddTransactionRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Returns null when the property is missing, so callers can tell a missing array apart
        // from an empty one.
        return element.TryGetObjectArray(propertyName, GetAddTransactionRequestMessage);
    }
}

/// <summary>
/// extensions for deserializing <see cref="AddTransactionRequestMessage"/> xml elements.
/// </summary>
public static class AddTransactionRequestMessageXmlSerializer
{
    /// <summary>
    /// deserializes an <see cref="AddTransactionRequestMessage"/> from the xml.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the data.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The AddTransactionRequestMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransactionRequestMessage GetAddTransactionRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults bind "ns" to the 2030.5 namespace, the same namespace that ToXmlAsync
        // writes, so output read back without arguments resolves.
        return new(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Gets the AddTransactionRequestMessage from the xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the info.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The AddTransactionRequestMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransactionRequestMessage GetAddTransactionRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Prefix and manager are resolved once and then passed through to the nested conversion.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTransactionRequestMessageFromElement);
    }

    /// <summary>
    /// Gets the AddTransactionRequestMessage from the xml element at the specified property name, if it exists.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the info.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The AddTransactionRequestMessage, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransactionRequestMessage? TryGetAddTransactionRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Returns null when the named child element is missing, under the same namespace defaults.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTransactionRequestMessageFromElement);
    }

    /// <summary>
    /// Gets the AddTransactionRequestMessage array from the xml element at the specified property name.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the info.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The AddTransactionRequestMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddTransactionRequestMessage> GetAddTransactionRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Every item uses the same resolved prefix and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTransactionRequestMessageFromElement);
    }

    /// <summary>
    /// Gets the AddTransactionRequestMessage array from the xml element at the specified property name, if it exists.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the info.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The AddTransactionRequestMessage array, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddTransactionRequestMessage>? TryGetAddTransactionRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Returns null rather than an empty list when the named element is absent.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTransactionRequestMessageFromElement);
    }
}
