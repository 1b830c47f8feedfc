using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Requests an update of a device's configuration.
/// </summary>
[XmlType(TypeName = "UpdateDeviceConfigurationRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UpdateDeviceConfigurationRequestMessage : RequestMessage<IUpdateDeviceConfigurationRequest>, IUpdateDeviceConfigurationRequestMessage
{
    /// <summary>
    /// Deserializes a new instance of <see cref="UpdateDeviceConfigurationRequestMessage" /> object from json.
    /// </summary>
    /// <param name="json">The JSON element to parse.</param>
    internal UpdateDeviceConfigurationRequestMessage(JsonElement json) : base(json.GetUpdateDeviceConfigurationRequest("request"), json)
    {
    }

    /// <summary>
    /// Deserializes a new instance from XML.
    /// </summary>
    /// <param name="xmlElement">The xmlElement to extract from.</param>
    /// <param name="defaultPrefix">The default element name prefix to use.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for name resolution.</param>
    internal UpdateDeviceConfigurationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetUpdateDeviceConfigurationRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="correlation">The correlation ID (request ID) </param>
    /// <param name="actorId">The target actor ID.</param>
    /// <param name="request">The request to send</param>
    /// <param name="source">The source of the request.</param>
    public UpdateDeviceConfigurationRequestMessage(IMessage correlation, Guid actorId, IUpdateDeviceConfigurationRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Convert the object class to a json writer.
    /// </summary>
    /// <param name="writer">The writer.</param>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    /// Converts the class to an XML writer.
    /// </summary>
    /// <param name="writer"> The <see cref="XmlWriter" /> to write to.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Uses the same start, attributes, elements, end order as
        // ResetAggregatorRequest.ToXmlAsync, for the same reason: the writer accepts attributes
        // only before child content. The element name must match the XmlType TypeName so that the
        // XML reader path finds this message under that name. The namespace is IEEE 2030.5, the
        // same one the deserializers fall back to when no namespace manager is given.
        await writer.WriteStartElementAsync(null, "UpdateDeviceConfigurationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // The attribute and element writers are taken from the RequestMessage base, since this
        // record does not override them. The base therefore decides what the message carries
        // beyond its type.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // The child elements must include the "request" element. The XML constructor reads that
        // element back with the default prefix and the caller's namespace manager.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Ends the message element and returns the writer to its depth on entry, so a caller can
        // go on writing sibling content.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the message type.
    /// </summary>
    [XmlElement("_t")]
    [JsonPropertyName("_t")]
    public override string Type => "Actors/CSIP/Requests/UpdateDeviceConfiguration";

    /// <summary>
    /// Converts the object to a notification.
    /// </summary>
    /// <param name="response">The response to use.</param>
    /// <param name="targetActorId">The actor ID for the notification to send to.</param>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new UpdateDeviceConfigurationNotificationMessage(this, response, targetActorId);
}

/// <summary>
/// JSON serializer for the <see cref="UpdateDeviceConfigurationRequestMessage" /> class.
/// </summary>
public static class UpdateDeviceConfigurationRequestMessageJsonSerializer
{
    /// <summary>
    /// Deserializes a new instance of <see cref="UpdateDeviceConfigurationRequestMessage" /> object from JSON.
    /// </summary>
    /// <param name="element">The JSON element to parse.</param>
    /// <returns>A new instance of a <see cref="UpdateDeviceConfigurationRequestMessage" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationRequestMessage GetUpdateDeviceConfigurationRequestMessage(this JsonElement element) => new UpdateDeviceConfigurationRequestMessage(element);

    /// <summary>
    /// Deserialize a new instance of <see cref="UpdateDeviceConfigurationRequestMessage" /> object from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to parse.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A new instance of a <see cref="UpdateDeviceConfigurationRequestMessage" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationRequestMessage GetUpdateDeviceConfigurationRequestMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetUpdateDeviceConfigurationRequestMessage);

    /// <summary>
    /// Deserialize a new instance of <see cref="UpdateDeviceConfigurationRequestMessage" /> object from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to parse.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>A new instance of a <see cref="UpdateDeviceConfigurationRequestMessage" />, or <value>null</value> if it doesn't exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationRequestMessage? TryGetUpdateDeviceConfigurationRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetUpdateDeviceConfigurationRequestMessage);


    /// <summary>
    /// Convert a JSON element into an array of <see cref="UpdateDeviceConfigurationRequestMessage" /> objects.
    /// </summary>
    /// <param name="element">The element to convert.</param>
    /// <returns>A <see cref="UpdateDeviceConfigurationRequestMessage" /> array, or an empty list if the array could not be converted.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateDeviceConfigurationRequestMessage> GetUpdateDeviceConfigurationRequestMessageArray(this JsonElement element)
        => element.GetObjectArray(GetUpdateDeviceConfigurationRequestMessage);

    /// <summary>
    /// Convert a JSON element into an array of <see cref="UpdateDeviceConfigurationRequestMessage" /> objects.
    /// </summary>
    /// <param name="element">The element to convert.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>A <see cref="UpdateDeviceConfigurationRequestMessage" /> array, or an empty list if the array could not be converted.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateDeviceConfigurationRequestMessage> GetUpdateDeviceConfigurationRequestMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetUpdateDeviceConfigurationRequestMessage);

    /// <summary>
    /// Convert a JSON element into an array of <see cref="UpdateDeviceConfigurationRequestMessage" /> objects.
    /// </summary>
    /// <param name="element">The element to convert.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>A <see cref="UpdateDeviceConfigurationRequestMessage" /> array, or <value>null</value> if the array doesn't exit, or could not be converted.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateDeviceConfigurationRequestMessage>? TryGetUpdateDeviceConfigurationRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetUpdateDeviceConfigurationRequestMessage);
}
