using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

#region Interface

/// <summary>
/// Represents the base interface for all Selmelix control grain request messages.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixControlGrainRequestMessage : IGrainRequestMessage<IControlRequest>
{
}

#endregion Interface

#region Record

/// <summary>
/// Represents the default implementation of the  <see cref="ISelmelixControlGrainRequestMessage" />
/// abstraction.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixControlGrainRequestMessage")]
public sealed record SelmelixControlGrainRequestMessage : GrainRequestMessage<IControlRequest>, ISelmelixControlGrainRequestMessage
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixControlGrainRequestMessage"/>
    /// record.
    /// </summary>
    /// <param name="correlation">
    /// A <see cref="IMessage" /> instance that contains the necessary data
    /// to correlate this notification back to the appropriate endpoint and user
    /// context. This return might include other information as well.
    /// </param>
    /// <param name="actorId">The unique identifier for the target actor.</param>
    /// <param name="request">An opaque <see cref="IControlRequest"/> instance.</param>
    /// <param name="source">
    /// The originator of the request.
    /// </param>
    public SelmelixControlGrainRequestMessage(IMessage correlation, Guid actorId, IControlRequest request, RequestSource? source = default) :
        base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The control request is read from the "request" property before the base constructor parses
    /// the shared fields from the same JSON.
    /// </summary>
    internal SelmelixControlGrainRequestMessage(JsonElement json) :
        base(json.GetControlRequest("request"), json)
    {
    }

    /// <summary>
    /// The request element is looked up with an empty prefix rather than defaultPrefix; the prefix
    /// is passed only to the base constructor for the shared fields.
    /// </summary>
    internal SelmelixControlGrainRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement.GetControlRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    #endregion Constructors

    #region Serialization

    /// <summary>
    /// Nothing is written beyond the base fields, so the request payload and the "_t" discriminator
    /// must be written by the base writer for the JSON constructor to read them back.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Writes the record as a single element in the 2030.5 namespace, matching the XmlType
    /// attribute, so the name and namespace here must change together with that attribute.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixControlGrainRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child element; XmlWriter cannot add attributes
        // once element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion Serialization

    #region Properties

    /// <summary>
    /// Type discriminator written as "_t"; it must equal RequestType on
    /// SelmelixControlGrainNotificationMessage so that replies can be matched to this request type.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlGrain";

    #endregion Properties

    #region Methods

    /// <summary>
    /// Any response to this request is wrapped in a SelmelixControlGrainNotificationMessage, which
    /// copies correlation data from this instance.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new SelmelixControlGrainNotificationMessage(this, response, targetActorId);

    #endregion Methods
}

#endregion Record

#region JSON

/// <summary>
/// JSON readers for SelmelixControlGrainRequestMessage; all overloads route through the internal
/// JsonElement constructor.
/// </summary>
public static class SelmelixControlGrainRequestMessageJsonSerializer
{
    /// <summary>
    /// Reads the element itself as the message, so it must hold a "request" property for the
    /// control request.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainRequestMessage GetSelmelixControlGrainRequestMessage(this JsonElement element) =>
        new SelmelixControlGrainRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainRequestMessage GetSelmelixControlGrainRequestMessage(this JsonElement element, string propertyName) =>
        element.GetObject<SelmelixControlGrainRequestMessage>(propertyName, GetSelmelixControlGrainRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainRequestMessage TryGetSelmelixControlGrainRequestMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject<SelmelixControlGrainRequestMessage>(propertyName, GetSelmelixControlGrainRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlGrainRequestMessage> GetSelmelixControlGrainRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetSelmelixControlGrainRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlGrainRequestMessage> GetSelmelixControlGrainRequestMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetSelmelixControlGrainRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlGrainRequestMessage> TryGetSelmelixControlGrainRequestMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSelmelixControlGrainRequestMessage);
}

#endregion JSON

#region XML

/// <summary>
/// XML readers for SelmelixControlGrainRequestMessage; a null prefix defaults to "ns" and a null
/// manager to the element's default manager.
/// </summary>
public static class SelmelixControlGrainRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainRequestMessage GetSelmelixControlGrainRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        new SelmelixControlGrainRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainRequestMessage GetSelmelixControlGrainRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlGrainRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlGrainRequestMessage TryGetSelmelixControlGrainRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlGrainRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlGrainRequestMessage> GetSelmelixControlGrainRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlGrainRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlGrainRequestMessage> TryGetSelmelixControlGrainRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlGrainRequestMessageFromElement);
}

#endregion XML
