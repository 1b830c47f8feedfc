using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Transaction event request. Unlike the control request, it derives from GrainRequestMessage, and
/// its notification is SelmelixTransactionEventNotificationMessage.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixTransactionEventRequestMessage")]
public sealed record SelmelixTransactionEventRequestMessage : GrainRequestMessage<ISelmelixTransactionEventRequest>, ISelmelixTransactionEventRequestMessage
{
    /// <summary>
    /// Keeps equality scoped to this exact record type.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixTransactionEventRequestMessage);
   
    public SelmelixTransactionEventRequestMessage(IMessage correlation, Guid actorId, ISelmelixTransactionEventRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The typed event is read from "request" first, because the base constructor takes it as an
    /// argument.
    /// </summary>
    internal SelmelixTransactionEventRequestMessage( JsonElement json ) : base( json.GetSelmelixTransactionEventRequest( "request" ), json )
    {

    }

    /// <summary>
    /// The request child is resolved with an empty prefix. The base uses defaultPrefix for the
    /// rest.
    /// </summary>
    internal SelmelixTransactionEventRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement.GetSelmelixTransactionEventRequestFromElement( "request", "", nsmgr ), xmlElement, defaultPrefix, nsmgr )
    {
        
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name must match the XmlType TypeName for round-tripping.
        await writer.WriteStartElementAsync(null, "SelmelixTransactionEventRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        // Attributes must precede child elements, or XmlWriter throws.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    /// <summary>
    /// This "_t" discriminator identifies the message as a transaction event request.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type { get { return "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTransactionEvent"; } }


    /// <summary>Creates a notification message from this request message</summary>
    /// <param name="response">The response message of the request.</param>
    /// <param name="targetActorId">The ID of the actor to send this event to.</param>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SelmelixTransactionEventNotificationMessage(this, response, targetActorId);

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("SelmelixTransactionEventRequestMessage");
        sb.Append(" { ");
        // The space is appended only when members were printed, so empty output reads
        // "SelmelixTransactionEventRequestMessage { }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Prints the members of this class..
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }


    /// <summary>
    /// Kept in step with Equals. It adds no state, so the base hash is used.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }


    /// <summary>
    /// Identical references short-circuit. Otherwise the base comparison, including
    /// EqualityContract, decides.
    /// </summary>
    public bool Equals(SelmelixTransactionEventRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>Copy constructor.</summary>
    /// <param name="original">The requestMessageBase to clone</param>
    private SelmelixTransactionEventRequestMessage(SelmelixTransactionEventRequestMessage original) : base(original)
    {
    }

}
