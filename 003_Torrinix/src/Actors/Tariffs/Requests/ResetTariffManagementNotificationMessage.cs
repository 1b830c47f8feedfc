/*
 * Defines the notification raised when a reset-tariff-management request has produced a response,
 * carrying the request, the response and the target actor id into the shared NotificationMessage
 * base. The type adds no state of its own, so JSON writing, member printing, hashing and equality
 * all defer to the base. What it fixes is its XML element name and namespace, its record equality
 * contract, and the request-type string that links it back to its originating request.
 */
using Torrinix.Messaging;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs.Requests;

/// <summary>
/// The notification used to indicate that a <see cref="ResetTariffManagementRequestMessage"/> has generated a
/// response after it has been processed.  
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ResetTariffManagementNotificationMessage")]
public sealed record ResetTariffManagementNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Gives records of this type their own equality contract, distinct from the base and from
    /// sibling notification types.
    /// </summary>
    protected override Type EqualityContract => typeof(ResetTariffManagementNotificationMessage);

    public ResetTariffManagementNotificationMessage(
        IResetTariffManagementRequestMessage request
        , IResponseMessage response
        , Guid targetActorId)
        : base(request, response, targetActorId)
    { }

    /// <summary>
    /// Reached through the JSON serializer extension. The base does all the reading, since this
    /// record declares no fields.
    /// </summary>
    internal ResetTariffManagementNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// Reached through the XML serializer extension, which has already replaced a missing prefix or
    /// namespace manager with its "ns" defaults.
    /// </summary>
    internal ResetTariffManagementNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose how to bind the urn:ieee:std:2030.5:ns namespace
        // for this element.
        await writer.WriteStartElementAsync(null, "ResetTariffManagementNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before child elements because an XmlWriter accepts attributes only until
        // content is written into the open element.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type of request which is the <see cref="ResetTariffManagementRequestMessage.Type"/> used
    /// to associated notification messages with their orginating request messages. 
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Tariffs/Requests/ResetTariffManagement";

    /// <summary>
    /// Produces record-style text. If the base prints members such as "X = 1", the result is
    /// "ResetTariffManagementNotificationMessage { X = 1 }"; if it prints nothing, the result is
    /// "ResetTariffManagementNotificationMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(ResetTariffManagementNotificationMessage));
        builder.Append(" { ");

        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    #region IEquatable Support

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// Hashing stays with the base so it agrees with Equals, which also defers to the base.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();
    
    /// <summary>
    /// A reference match returns true at once. Otherwise the base comparison decides, which is
    /// enough because no fields are added here.
    /// </summary>
    public bool Equals(ResetTariffManagementNotificationMessage? other)
    => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used when a with-expression clones this record.
    /// </summary>
    private ResetTariffManagementNotificationMessage(ResetTariffManagementNotificationMessage original) : base(original)  // B-base class copy
    { }

    #endregion IEquatable Support
}
