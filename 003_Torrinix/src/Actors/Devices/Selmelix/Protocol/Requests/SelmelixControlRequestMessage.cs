using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Sealed message record for a control request to the station. It adds no state of its own, so
/// equality, hashing, printing and serialization all defer to the base and differ only in the type
/// names written out.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixControlRequestMessage")]
public sealed record SelmelixControlRequestMessage : DeviceRequestMessage<IControlRequest>, ISelmelixControlRequestMessage
{
    /// <summary>
    /// Records compare EqualityContract in Equals, so an instance of this type never equals another
    /// request type that carries the same base fields.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixControlRequestMessage);
   
    /// <summary>
    /// Public constructor for new requests. The correlation message and optional source are passed
    /// through to the base unchanged.
    /// </summary>
    public SelmelixControlRequestMessage(IMessage correlation, Guid actorId, IControlRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The request payload is read from the "request" property before the base constructor reads
    /// the remaining fields from the same element, because the base needs the typed request as an
    /// argument.
    /// </summary>
    internal SelmelixControlRequestMessage( JsonElement json ) : base( json.GetControlRequest( "request" ), json )
    {

    }

    /// <summary>
    /// The request child is looked up with an empty prefix rather than defaultPrefix. Every other
    /// member is resolved by the base with the caller's prefix and namespace manager.
    /// </summary>
    internal SelmelixControlRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement.GetControlRequestFromElement( "request", "", nsmgr ), xmlElement, defaultPrefix, nsmgr )
    {
        
    }

    /// <summary>
    /// Overridden only to keep the override chain explicit. All JSON output, including "_t", comes
    /// from the base.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace here must match the XmlType attribute so that written XML
        // reads back as this type.
        await writer.WriteStartElementAsync(null, "SelmelixControlRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        // Attributes must be written straight after the start element. XmlWriter rejects
        // attributes once child content has been written, so this order cannot be swapped.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    /// <summary>
    /// Type discriminator written as "_t". SelmelixControlNotificationMessage.RequestType uses the
    /// same string, so the two must change together.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type { get { return "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControl"; } }


    /// <summary>Creates a notification message from this request message</summary>
    /// <param name="response">The response message of the request.</param>
    /// <param name="targetActorId">The ID of the actor to send this event to.</param>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SelmelixControlNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Mirrors the record-generated format. With members this gives "SelmelixControlRequestMessage { a
    /// = 1 }", and with none it gives "SelmelixControlRequestMessage { }".
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("SelmelixControlRequestMessage");
        sb.Append(" { ");
        // The trailing space is added only when the base actually printed members, which keeps the
        // empty form at a single space.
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
        // No members are added here. The base decides both the text and the return value.
        return base.PrintMembers(builder);
    }


    /// <summary>
    /// Required alongside the custom Equals to keep hashing consistent with equality. It adds no
    /// fields, so the base hash stands.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }


    /// <summary>
    /// The reference check short-circuits identical instances. Otherwise the base comparison
    /// applies, and it includes EqualityContract.
    /// </summary>
    public bool Equals(SelmelixControlRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>Copy constructor.</summary>
    /// <param name="original">The requestMessageBase to clone</param>
    private SelmelixControlRequestMessage(SelmelixControlRequestMessage original) : base(original)
    {
    }

}






/// <summary>
/// JSON reading helpers. The Try variants return null when the named property is absent, and the
/// non-Try variants go through GetObject / GetObjectArray.
/// </summary>
public static class SelmelixControlRequestMessageJsonSerializer
{
    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlRequestMessage GetSelmelixControlRequestMessage( this JsonElement element ) =>
        new SelmelixControlRequestMessage( element );

    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlRequestMessage GetSelmelixControlRequestMessage( this JsonElement element, string propertyName ) =>
        element.GetObject( propertyName, GetSelmelixControlRequestMessage );

    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlRequestMessage? TryGetSelmelixControlRequestMessage( this JsonElement element, string propertyName ) =>
        element.TryGetObject( propertyName, GetSelmelixControlRequestMessage );

    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixControlRequestMessage> GetSelmelixControlRequestMessageArray( this JsonElement element ) =>
        element.GetObjectArray( GetSelmelixControlRequestMessage );

    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixControlRequestMessage> GetSelmelixControlRequestMessageArray( this JsonElement element, string propertyName ) =>
        element.GetObjectArray( propertyName, GetSelmelixControlRequestMessage );


    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixControlRequestMessage>? TryGetSelmelixControlRequestMessageArray( this JsonElement element, string propertyName ) =>
        element.TryGetObjectArray( propertyName, GetSelmelixControlRequestMessage );
}



/// <summary>
/// XML reading helpers. When no prefix is given, "ns" is used. When no namespace manager is given,
/// one is built from the element itself.
/// </summary>
public static class SelmelixControlRequestMessageXmlSerializer
{
    /// <summary>
    /// Converts an XML object into an selmelix control request message object.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlRequestMessage GetSelmelixControlRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        new SelmelixControlRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );

    /// <summary>
    /// Converts an XML object into an selmelix control request message object.
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlRequestMessage GetSelmelixControlRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlRequestMessageFromElement );

    /// <summary>
    /// Converts an XML object into an selmelix control request message object.
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlRequestMessage? TryGetSelmelixControlRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlRequestMessageFromElement );

    /// <summary>
    /// Converts an XML object into an selmelix control request message object.
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixControlRequestMessage> GetSelmelixControlRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlRequestMessageFromElement );

    /// <summary>
    /// Converts an XML object into an selmelix control request message object.
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixControlRequestMessage>? TryGetSelmelixControlRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlRequestMessageFromElement );

}
