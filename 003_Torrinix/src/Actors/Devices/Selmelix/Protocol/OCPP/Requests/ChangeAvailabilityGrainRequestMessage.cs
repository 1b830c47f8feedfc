/*
 * Describes a change-availability request addressed to a grain actor. The generic base holds the
 * correlation message, actor id, typed inner request and optional source. Instances are created in
 * code or read from JSON or XML, where the inner request is parsed from the "request" child first
 * and then passed to the base with the rest of the element. Once a response exists, ToNotification
 * turns the request into the matching notification record. Writing, equality, hashing and printing
 * defer to the base, as in the notification record.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Text.Json;
using Torrinix.Messaging;


namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

#nullable enable

[XmlType("ChangeAvailabilityGrainRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ChangeAvailabilityGrainRequestMessage : GrainRequestMessage<IChangeAvailabilityRequest>, IChangeAvailabilityGrainRequestMessage, System.IEquatable<ChangeAvailabilityGrainRequestMessage>
{
    #region Constructors

    public ChangeAvailabilityGrainRequestMessage(IMessage correlation, Guid actorId, IChangeAvailabilityRequest request, RequestSource? source = default) : base(correlation, actorId, request, source)
    {
    }
    
    /// <summary>
    /// The inner request is parsed from the "request" property before the base constructor runs,
    /// because the base takes it as an already built object alongside the raw element.
    /// </summary>
    internal ChangeAvailabilityGrainRequestMessage(JsonElement json) : base(json.GetChangeAvailabilityRequest("request"), json)
    {
    }

    /// <summary>
    /// The inner request is read with defaultPrefix, as are the remaining fields.
    /// </summary>
    internal ChangeAvailabilityGrainRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetChangeAvailabilityRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }
    #endregion

    #region Methods - Serialization - Binary

    #endregion

    #region Methods - Serialization - Json

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    
    #endregion

    #region Methods - Serialization - Xml

    /// <summary>
    /// Same shape as the notification writer: a start element in the record's XML namespace, then
    /// attributes, then child elements, then the end element.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ChangeAvailabilityGrainRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    #endregion

    #region Properties
    /// <summary>
    /// Type string serialized as _t. A notification built from this request reports the same string
    /// as its RequestType.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailabilityGrain";

    #endregion

    #region Methods

    /// <summary>
    /// Passes this request itself as the notification's request, which is allowed because this
    /// record implements IChangeAvailabilityGrainRequestMessage.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new ChangeAvailabilityGrainNotificationMessage(this, response, targetActorId);
    }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ChangeAvailabilityGrainRequestMessage");
        builder.Append(" { ");
        // An empty member list prints as "ChangeAvailabilityGrainRequestMessage { }", with no
        // extra space.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(ChangeAvailabilityGrainRequestMessage? other)
    {
        // Null is never equal and the same reference is equal. All other comparisons go to the
        // base, with EqualityContract below pinning the type.
        return other is not null && (ReferenceEquals(this, other) || base.Equals(other));
    }

    protected override Type EqualityContract => typeof(ChangeAvailabilityGrainRequestMessage);
    
    #endregion
    
    /// <summary>
    /// Copy constructor used by with-expressions, forwarding only to the base copy.
    /// </summary>
    private ChangeAvailabilityGrainRequestMessage(ChangeAvailabilityGrainRequestMessage original) : base(original)
    {
    }
}
