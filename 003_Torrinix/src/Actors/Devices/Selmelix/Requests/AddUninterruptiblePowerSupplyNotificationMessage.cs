/*
 * Represents the notification that reports an added uninterruptible power supply, with the
 * request's IUninterruptiblePowerSupplyDefinition as its payload. It is built from the originating
 * add request, that request's response and the id of the actor to notify. It can also be rebuilt
 * from JSON or XML, where the definition is read from the "request" child before the base reads
 * the remaining fields from the same element. A private copy constructor serves record `with`
 * expressions. RequestType names the request this notification answers, and equality, hashing and
 * printing defer to the base record.
 */
using Torrinix.Actors.Devices.HVACs;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Messaging;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// An add UPS device notification reflects the addition of the UPS device.
/// </summary>
[XmlType(TypeName = "AddUninterruptiblePowerSupplyNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddUninterruptiblePowerSupplyNotificationMessage : NotificationMessage<IUninterruptiblePowerSupplyDefinition>
{

    /// <summary>
    /// Fixing the contract to this sealed type means base record equality only matches another
    /// AddUninterruptiblePowerSupplyNotificationMessage, never a different notification with equal
    /// fields.
    /// </summary>
    protected override Type EqualityContract => typeof(AddUninterruptiblePowerSupplyNotificationMessage);

    #region Constructor(s)

    /// <summary>
    /// request.Request is passed separately as the payload, so the notification carries the
    /// request's definition alongside the request, the response and the target actor id.
    /// </summary>
    public AddUninterruptiblePowerSupplyNotificationMessage(IAddUninterruptiblePowerSupplyRequestMessage request,
                                       IResponseMessage response,
                                       Guid targetActorId)
        : base(request, request.Request, response, targetActorId)
    { }

    #endregion

    #region JSON-Serializer / -Deserializer

    /// <summary>
    /// The definition under "request" is parsed before the base constructor runs, and the same
    /// element is then handed on so the base can read the shared fields.
    /// </summary>
    internal AddUninterruptiblePowerSupplyNotificationMessage(JsonElement json)
        : base(UninterruptiblePowerSupplyDefinitionJsonSerializer.GetUninterruptiblePowerSupplyDefinition(json, "request"),
               json)
    { }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    #endregion

    #region XML-Serializer / -Deserializer

    /// <summary>
    /// The definition is read from a "request" child using defaultPrefix and nsmgr, like the rest
    /// of the base fields.
    /// </summary>
    internal AddUninterruptiblePowerSupplyNotificationMessage(XmlElement xmlElement,
                                     String? defaultPrefix,
                                     XmlNamespaceManager nsmgr)
        : base(UninterruptiblePowerSupplyDefinitionXmlSerializer.GetUninterruptiblePowerSupplyDefinitionFromElement(xmlElement, "request", defaultPrefix, nsmgr),
               xmlElement,
               defaultPrefix,
               nsmgr)
    { }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Add XML attributes
        await writer.WriteStartElementAsync(null, "AddUninterruptiblePowerSupplyNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must precede the child elements, since XmlWriter rejects attributes after
        // element content has begun.
        await base.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    #region RequestType

    /// <summary>
    /// Written as "_rt", this fixed string identifies the add request that produced the
    /// notification, so a reader can link the two message kinds.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType
        => "Actors/Devices/Selmelix/Requests/AddUninterruptiblePowerSupply";

    #endregion

    #region ToString(builder)

    public override String ToString()
    {

        var _StringBuilder = new StringBuilder();

        _StringBuilder.Append("AddUninterruptiblePowerSupplyNotificationMessage");
        _StringBuilder.Append(" { ");

        // When PrintMembers wrote members a space is appended before the brace, giving
        // "AddUninterruptiblePowerSupplyNotificationMessage { ... }"; otherwise the output ends in
        // "{ }".
        if (PrintMembers(_StringBuilder))
            _StringBuilder.Append(' ');

        _StringBuilder.Append('}');

        return _StringBuilder.ToString();
    }

    protected override Boolean PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    #endregion

    #region Equals/GetHashCode

    public override Int32 GetHashCode()
        => base.GetHashCode();

    public bool Equals(AddUninterruptiblePowerSupplyNotificationMessage? other)
        => ReferenceEquals(this, other)||
           base.Equals(other);

    #endregion

    #region Clone

    private AddUninterruptiblePowerSupplyNotificationMessage(AddUninterruptiblePowerSupplyNotificationMessage Original)
        : base(Original)
    { }

    #endregion

}
