/*
 * Represents the message that asks an actor to add an HVAC device, with an IHVACDefinition as its
 * payload and round-tripping through JSON and XML. Instances are built directly from a correlation
 * message, actor id, definition and optional source, or rebuilt from a JsonElement or XmlElement.
 * In the rebuild case the definition is parsed from the "request" child, and the base reads its
 * remaining fields. A private copy constructor serves record `with` expressions. Once a response
 * exists, ToNotification pairs this request with it in an AddHvacDeviceNotificationMessage for a
 * target actor. Equality, hashing and printing defer to the base record.
 */
using Torrinix.Actors.Devices.HVACs;
using Torrinix.Messaging;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(TypeName = "AddHvacDeviceRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddHvacDeviceRequestMessage : RequestMessage<IHVACDefinition>,
                                                   IAddHvacDeviceRequestMessage
{

    /// <summary>
    /// Pinning the contract to this sealed type makes the base record's equality treat two
    /// instances as equal only when both are AddHvacDeviceRequestMessage.
    /// </summary>
    protected override Type EqualityContract => typeof(AddHvacDeviceRequestMessage);

    #region Constructor

    public AddHvacDeviceRequestMessage(IMessage     correlation,
                  Guid         actorId,
                  IHVACDefinition         request,
                  RequestSource? source = null)

        : base(correlation,
               actorId,
               request,
               source)
    {



    }

    #endregion

    #region JSON-Serializer / -Deserializer

    #region (internal) AddHvacDeviceRequestMessage(JSON)

    /// <summary>
    /// The definition is parsed from the "request" property first and passed along with the whole
    /// element, so the base reads its own fields from the same JSON object.
    /// </summary>
    internal AddHvacDeviceRequestMessage(JsonElement json)
        : base(HVACDefinitionJsonSerializer.GetHVACDefinition(json, "request"),
               json)
    {



    }

    #endregion

    #region (override) ToJson(this Writer)

    public override void ToJson(Utf8JsonWriter writer)
    {

        base.ToJson(writer);

    }

    #endregion

    #endregion

    #region XML-Serializer / -Deserializer

    #region (internal) AddHvacDeviceRequestMessage(XMLElement)

    internal AddHvacDeviceRequestMessage(XmlElement   XMLProp,
                  String?     DefaultPrefix,
                  XmlNamespaceManager  NSMgr)

        : base(HVACDefinitionXmlSerializer.GetHVACDefinitionFromElement(XMLProp, "request", "", NSMgr),
               XMLProp,
               DefaultPrefix,
               NSMgr)

    { }

    #endregion

    #region (override) WriteToXMLAsync(this Writer)

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {

        // Add XML attributes
        await writer.WriteStartElementAsync(null, "AddHvacDeviceRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go out before the child elements because XmlWriter rejects attributes once
        // element content has started.
        await base.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);

    }

    #endregion

    #endregion

    #region Type

    /// <summary>
    /// Fixed type discriminator written as "_t" in both JSON and XML, so readers can tell this
    /// message apart from other request kinds.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
        => "Actors/Devices/Selmelix/Requests/AddHvacDevice";

    #endregion

    #region ToNotification(Notification message response, Guid targetActorId)

    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new AddHvacDeviceNotificationMessage(this, response, targetActorId);

    #endregion

    #region ToString(builder)

    public override String ToString()
    {

        var _StringBuilder = new StringBuilder();
        _StringBuilder.Append("AddHvacDeviceRequestMessage");
        _StringBuilder.Append(" { ");

        // PrintMembers returns true when it wrote any members, which adds the space before the
        // closing brace; with nothing written the result is "AddHvacDeviceRequestMessage { }".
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

    public bool Equals(AddHvacDeviceRequestMessage? other)
        => ReferenceEquals(this, other)||
           base.Equals(other);

    #endregion

    #region Clone

    private AddHvacDeviceRequestMessage(AddHvacDeviceRequestMessage Original)
        : base(Original)
    { }

    #endregion

}
