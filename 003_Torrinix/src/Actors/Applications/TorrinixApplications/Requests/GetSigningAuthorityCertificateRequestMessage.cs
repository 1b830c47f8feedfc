/*
 * Wraps an IGetSigningAuthorityCertificateRequest in a sealed message record derived from
 * RequestMessage, which takes a correlation message, an actor id, the request and an optional
 * source. The JSON and XML constructors first parse the inner request element, then pass it with
 * the raw input to the base constructor. JSON output, printing, hashing and equality defer to the
 * base. This type adds its own XML element name, a fixed _t type tag and a
 * GetSigningAuthorityCertificateNotificationMessage built from itself, a response and a target
 * actor id.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[XmlType("GetSigningAuthorityCertificateRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record
    GetSigningAuthorityCertificateRequestMessage
:
    RequestMessage<IGetSigningAuthorityCertificateRequest>, IGetSigningAuthorityCertificateRequestMessage
{
    protected override global::System.Type EqualityContract => typeof (GetSigningAuthorityCertificateRequestMessage);

    public GetSigningAuthorityCertificateRequestMessage (
        Torrinix.Messaging.IMessage correlation,
		System.Guid actorId,
        IGetSigningAuthorityCertificateRequest request,
		Torrinix.Messaging.RequestSource? source = null
    )
    	:
    	base (correlation, actorId, request, source)
    {}

    /// <summary>
    /// The request property is parsed inside the constructor initializer, because the base
    /// constructor needs it as an argument before any body code runs.
    /// </summary>
    internal GetSigningAuthorityCertificateRequestMessage (
        JsonElement json
    )
    	:
    	base
    	(
            json.GetGetSigningAuthorityCertificateRequest ("request"),
            json
    	)
    {}

    /// <summary>
    /// The inner "request" element is read with defaultPrefix, resolved through nsmgr. The base
    /// constructor receives the original defaultPrefix.
    /// </summary>
    internal GetSigningAuthorityCertificateRequestMessage (
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
    	:
    	base
    	(
            xmlElement.GetGetSigningAuthorityCertificateRequestFromElement ("request", defaultPrefix, nsmgr),
            xmlElement,
            defaultPrefix,
            nsmgr
    	)
    {}

    public override void ToJson (
        Utf8JsonWriter writer
    )
    {
        // Adds nothing to the base output; the override exists only to keep the virtual chain
        // explicit on this sealed type.
        base.ToJson (writer);
    }

    public override async ValueTask ToXmlAsync (
        XmlWriter writer
    )
    {
        // The element name and namespace written here mark this message type in XML; attributes
        // must still follow the start element and come before the child elements.
        await writer.WriteStartElementAsync (null, "GetSigningAuthorityCertificateRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
        await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
        await WriteXmlElementsAsync (writer).ConfigureAwait (false);
        await writer.WriteEndElementAsync ().ConfigureAwait (false);
    }

    /// <summary>
    /// Represents the type of the object as a string.
    /// </summary>
    [JsonPropertyName ("_t")]
    [XmlElement ("_t")]
    public override string Type { get; } = "Actors/Applications/TorrinixApplications/Requests/GetSigningAuthorityCertificate";

    /// <inheritdoc />
    protected internal override Torrinix.Messaging.NotificationMessage ToNotification (
        Torrinix.Messaging.IResponseMessage response,
        System.Guid targetActorId
    )
        => new
            Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateNotificationMessage
            (
                this,
                response,
                targetActorId
            );

    public override string ToString ()
    {
        var sb = new StringBuilder ();
        sb.Append ("GetSigningAuthorityCertificateRequestMessage");
        sb.Append (" { ");
        // PrintMembers comes entirely from the base, so the output is the type name followed by
        // the base members in braces.
        if (PrintMembers (sb))
            sb.Append (' ');
        sb.Append ('}');
        return sb.ToString ();
    }

    protected override bool PrintMembers (StringBuilder builder)
    {
        return base.PrintMembers (builder);
    }

    public override int GetHashCode ()
    {
        // Uses the base hash unchanged, which stays consistent with Equals because Equals also
        // defers to the base.
        return base.GetHashCode ();
    }

    public bool Equals (GetSigningAuthorityCertificateRequestMessage? other)
    {
        // A reference match returns at once; otherwise the base comparison alone decides equality.
        return (object) this == other || base.Equals (other);
    }

    /// <summary>
    /// Private because the record is sealed; with expressions use it, and base(original) copies the
    /// inherited state.
    /// </summary>
    private GetSigningAuthorityCertificateRequestMessage (GetSigningAuthorityCertificateRequestMessage original)
    	:
    	base (original)
    {}
}
