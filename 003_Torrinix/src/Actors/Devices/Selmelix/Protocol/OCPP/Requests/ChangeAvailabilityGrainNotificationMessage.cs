/*
 * Wraps a change-availability grain request, its response and a target actor id into a
 * notification record that adds no state of its own. It can be built from the typed request, from
 * a JSON element or from an XML element, and each constructor hands its inputs straight to the
 * base. On output it reuses the base JSON writer and wraps the base XML attributes and elements in
 * its own named element. Equality, hashing and printing defer to the base, with this type fixed as
 * the equality contract.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;


namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

#nullable enable

[XmlType("ChangeAvailabilityGrainNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ChangeAvailabilityGrainNotificationMessage : NotificationMessage, System.IEquatable<ChangeAvailabilityGrainNotificationMessage>
{
    #region Constructors

    public ChangeAvailabilityGrainNotificationMessage(IChangeAvailabilityGrainRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }
    
    internal ChangeAvailabilityGrainNotificationMessage(JsonElement json) : base
    (
        json
    )
    {
    }

    internal ChangeAvailabilityGrainNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base
    (
        xmlElement,
        defaultPrefix,
        nsmgr
    )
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
    /// Attributes are written before child elements because an XmlWriter takes attributes only
    /// right after a start element. The element name and namespace match the record's XmlType
    /// attribute.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ChangeAvailabilityGrainNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    #endregion

    #region Properties
    /// <summary>
    /// This holds the same string as the request record's Type, so a notification names the request
    /// kind it came from. It is serialized as _rt in both JSON and XML.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailabilityGrain";
    
    #endregion

    #region Methods
    
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ChangeAvailabilityGrainNotificationMessage");
        builder.Append(" { ");
        // The extra space is added only when PrintMembers reports that it wrote members. Output is
        // "ChangeAvailabilityGrainNotificationMessage { A = 1 }" with members and
        // "ChangeAvailabilityGrainNotificationMessage { }" without.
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

    public bool Equals(ChangeAvailabilityGrainNotificationMessage? other)
    {
        // Null is never equal, and the same instance is equal without further checks. Any other
        // comparison is left to the base.
        return other is not null && (ReferenceEquals(this, other) || base.Equals(other));
    }

    /// <summary>
    /// Fixing the contract to this exact type keeps records of another runtime type from comparing
    /// equal under record equality.
    /// </summary>
    protected override Type EqualityContract => typeof(ChangeAvailabilityGrainNotificationMessage);
    
    #endregion
    
    /// <summary>
    /// Record copy constructor used by with-expressions. It only forwards to the base copy.
    /// </summary>
    private ChangeAvailabilityGrainNotificationMessage(ChangeAvailabilityGrainNotificationMessage original) : base(original)
    {
    }
}
