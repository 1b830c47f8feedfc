using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Notification message in response to a successful <see cref="ISelmelixGetEventsRequest"/> request.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetEventsNotificationMessage")]
public sealed record SelmelixGetEventsNotificationMessage : NotificationMessage
{
    /// <summary>
    /// The contract for testing this instance against other instances.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixGetEventsNotificationMessage);

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGetEventsNotificationMessage"/> class.
    /// </summary>
    /// <param name="request">The <see cref="ISelmelixGetEventsRequestMessage"/> message that resulted in the notification</param>
    /// <param name="response">The notification response as <see cref="IResponseMessage"/>.</param>
    /// <param name="targetActorId">The target actor.</param>
    public SelmelixGetEventsNotificationMessage(ISelmelixGetEventsRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGetEventsNotificationMessage"/> class from the specified JSON element.
    /// </summary>
    /// <param name="json">The JSON element to be parsed.</param>
    internal SelmelixGetEventsNotificationMessage(JsonElement json) : base(json)
    {
    }

    /// <summary>
    ///  Initializes a new instance of the <see cref="SelmelixGetEventsNotificationMessage"/> class from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to parse.</param>
    /// <param name="defaultPrefix">The default namespace prefix for this XML element.</param>
    /// <param name="nsmgr">The XML namespace manager used to lookup default namespace prefix.</param>
    internal SelmelixGetEventsNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The notification has no members of its own, so the base writes its JSON, including
        // "_rt".
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name must match this record's XmlType so the XML reader can pick the right
        // type when it reads the element back.
        await writer.WriteStartElementAsync(default, "SelmelixGetEventsNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before child elements, because none can be added once child
        // content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // The end element is written only after all the base content, so the enclosing element
        // stays balanced.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The name of the request being responded to.
    /// </summary>
    [XmlElement("_rt")]
    [JsonPropertyName("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/SelmelixGetEvents";

    /// <inheritdoc/>
    public override string ToString()
    {
        // This follows the record ToString pattern so log output matches that of the other
        // messages.
        StringBuilder builder = new();
        builder.Append($"{nameof(SelmelixGetEventsNotificationMessage)}");
        builder.Append(" { ");
        // The trailing space is added only if the base printed something.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Only the base members are printed because this record declares no fields of its own.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // The hash is left to the base because this type adds no state, which keeps it in line
        // with Equals.
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals(SelmelixGetEventsNotificationMessage? other)
    {
        // The reference check is a quick path for the same instance. Type and member equality are
        // decided by the base through EqualityContract.
        return (object?)this == other || base.Equals(other);
    }

    /// <summary>
    /// This copy constructor is used by "with" expressions and copies only the base state.
    /// </summary>
    private SelmelixGetEventsNotificationMessage(SelmelixGetEventsNotificationMessage original) : base(original)
    {
    }

}

/// <summary>
/// Provides serialization extensions for working with JSON.
/// </summary>
public static class SelmelixGetEventsNotificationMessageJsonSerializer
{
    /// <summary>
    /// Gets an instance of <see cref="SelmelixGetEventsNotificationMessage"/> from the specified JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the object.</param>
    /// <returns>An instance of <see cref="SelmelixGetEventsNotificationMessage"/> based on the specified JSON element.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetEventsNotificationMessage GetSelmelixGetEventsNotificationMessage(this JsonElement element)
    {
        // Every JSON overload below goes through this constructor, so there is one place where
        // construction happens.
        return new SelmelixGetEventsNotificationMessage(element);
    }

    /// <summary>
    /// Gets an instance of <see cref="SelmelixGetEventsNotificationMessage"/> from the specified property in JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property.</param>
    /// <param name="propertyName">The name of the property whose value container the object.</param>
    /// <returns>An instance of <see cref="SelmelixGetEventsNotificationMessage"/> based on the specified JSON element.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetEventsNotificationMessage GetSelmelixGetEventsNotificationMessage(this JsonElement element, string propertyName)
    {
        // The property must be present here. Use the Try overload when it may be absent.
        return element.GetObject(propertyName, static (element) => GetSelmelixGetEventsNotificationMessage(element));
    }

    /// <summary>
    /// Gets an instance of <see cref="SelmelixGetEventsNotificationMessage"/> from the specified property in JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property.</param>
    /// <param name="propertyName">The name of the property whose value container the object.</param>
    /// <returns>An instance of <see cref="SelmelixGetEventsNotificationMessage"/> based on the specified JSON element; otherwise, <c>null</c> if the property does not exist.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetEventsNotificationMessage? TryGetSelmelixGetEventsNotificationMessage(this JsonElement element, string propertyName)
    {
        // This returns null when the property does not exist.
        return element.TryGetObject(propertyName, static (element) => GetSelmelixGetEventsNotificationMessage(element));
    }

    /// <summary>
    /// Gets an array of instances of type <see cref="SelmelixGetEventsNotificationMessage"/> from the specified JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the array property.</param>
    /// <returns>An array of instances of type <see cref="SelmelixGetEventsNotificationMessage"/> based on the specified JSON element.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetEventsNotificationMessage> GetSelmelixGetEventsNotificationMessageArray(this JsonElement element)
    {
        // The element itself must be the JSON array of notifications.
        return element.GetObjectArray(static (element) => GetSelmelixGetEventsNotificationMessage(element));
    }

    /// <summary>
    /// Gets an array of instances of type <see cref="SelmelixGetEventsNotificationMessage"/> from the specified property in JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property.</param>
    /// <param name="propertyName">The name of the array property whose value container the objects.</param>
    /// <returns>An array of instances instances of type <see cref="SelmelixGetEventsNotificationMessage"/> based on the specified JSON element.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetEventsNotificationMessage> GetSelmelixGetEventsNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // The named property must hold an array, and each item is parsed as a notification.
        return element.GetObjectArray(propertyName, static (element) => GetSelmelixGetEventsNotificationMessage(element));
    }

    /// <summary>
    /// Gets an array of instances of type <see cref="SelmelixGetEventsNotificationMessage"/> from the specified property in JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property.</param>
    /// <param name="propertyName">The name of the array property whose value container the objects.</param>
    /// <returns>An array of instances instances of type <see cref="SelmelixGetEventsNotificationMessage"/> based on the specified JSON element; otherwise, <c>null</c> if the property does not exist.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetEventsNotificationMessage>? TryGetSelmelixGetEventsNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // This returns null when the array property is missing, unlike an empty array, which gives
        // an empty list.
        return element.TryGetObjectArray(propertyName, static (element) => GetSelmelixGetEventsNotificationMessage(element));
    }
}
