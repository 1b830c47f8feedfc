using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Threading.Tasks;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Represents the notification that answers a <see cref="ISelmelixControlGrainRequestMessage" />.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixControlGrainNotificationMessage")]
public sealed record SelmelixControlGrainNotificationMessage : NotificationMessage
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the
    /// <see cref="SelmelixControlGrainNotificationMessage" /> record.
    /// </summary>
    /// <param name="request">A <see cref="ISelmelixControlGrainRequestMessage"/>
    /// instance that contains the correlation data for this notification.</param>
    /// <param name="response">A <see cref="IResponseMessage"/> instance that
    /// contains the service specific data for this notification.</param>
    /// <param name="targetActorId">The target <see cref="IActor"/> unique
    /// identifier for this notification.</param>
    public SelmelixControlGrainNotificationMessage(ISelmelixControlGrainRequestMessage request, IResponseMessage response,
        Guid targetActorId) :
        base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Adds no fields of its own, so the base constructor parses the entire payload.
    /// </summary>
    internal SelmelixControlGrainNotificationMessage(JsonElement json) :
        base(json)
    {
    }

    internal SelmelixControlGrainNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    #endregion Constructors

    #region Serialization

    /// <summary>
    /// Only the base fields are written; the "_rt" value comes from the RequestType override below.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// The element name and namespace must stay aligned with the XmlType attribute on this record.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixControlGrainNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before child elements because XmlWriter rejects attributes once
        // content has begun.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion Serialization

    #region Properties

    /// <summary>
    /// Must match the "_t" value of SelmelixControlGrainRequestMessage; it identifies which request
    /// type this notification answers.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlGrain";

    #endregion Properties
}
