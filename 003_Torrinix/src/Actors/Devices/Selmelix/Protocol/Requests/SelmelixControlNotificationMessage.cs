using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Represents a 'notification' message for SELMELIX control requests. The notification contains the results of the invocation of the request message.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixControlNotificationMessage")]
public sealed record SelmelixControlNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Keeps notifications of different request types from comparing equal, even when their base
    /// fields match.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixControlNotificationMessage);


    /// <summary>
    /// Creates an instance of a SELMELIX control notification
    /// </summary>
    /// <param name="request">The notification's request.</param>
    /// <param name="response">The notification's response.</param>
    /// <param name="targetActorId">The target actor to receive this message.</param>
    public SelmelixControlNotificationMessage(ISelmelixControlRequestMessage request, IResponseMessage response, Guid targetActorId)
         : base(request, response, targetActorId)
    {
    }


    /// <summary>
    /// Reads every field through the base. This type adds nothing to the JSON beyond what the base
    /// writes.
    /// </summary>
    internal SelmelixControlNotificationMessage( JsonElement json ) : base( json )
    {
    }

    /// <summary>Constructor - used when deserializing XML.</summary>
    /// <param name="xmlElement">The XML element this object is pulled from.</param>
    /// <param name="defaultPrefix">The prefix to use when referring to this types properties etc.</param>
    /// <param name="nsmgr">The namespace instance to use when looking up namespaces prefixes.</param>
    internal SelmelixControlNotificationMessage( XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement, defaultPrefix, nsmgr )
    {
    }

    /// <summary>
    /// Overridden only to keep the override chain explicit. The output, apart from "_rt", is
    /// entirely the base's.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name must match the XmlType TypeName so that round-tripped XML resolves back
        // to this notification type.
        await writer.WriteStartElementAsync(null, "SelmelixControlNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        // Attributes go first because XmlWriter accepts them only before any child element of the
        // current element has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    /// <summary>Indicates the type of request this event notification is tied to.</summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControl";


    /// <summary>
    /// Same format as the record-generated ToString: "SelmelixControlNotificationMessage { members }",
    /// or "SelmelixControlNotificationMessage { }" when the base prints nothing.
    /// </summary>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("SelmelixControlNotificationMessage");
        sb.Append(" { ");
        // The separating space is added only if members were printed, so empty output keeps a
        // single space inside the braces.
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
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Nothing is appended beyond the base members. The return value tells ToString whether a
        // space is needed.
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// Overridden together with Equals so that equal instances hash equally. With no extra fields,
    /// the base hash is sufficient.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }


    /// <summary>
    /// The reference-equality shortcut comes first. The base then compares fields and
    /// EqualityContract, so a different notification type is never equal.
    /// </summary>
    public bool Equals(SelmelixControlNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>Copy constructor.</summary>
    /// <param name="original">The original record to clone</param>
    private SelmelixControlNotificationMessage(SelmelixControlNotificationMessage original) : base(original)
    {
    }

} 




/// <summary>
/// JSON reading helpers for notifications. The Try forms yield null for a missing property instead
/// of going through GetObject.
/// </summary>
public static class SelmelixControlNotificationMessageJsonSerializer
{
    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlNotificationMessage GetSelmelixControlNotificationMessage( this JsonElement element ) =>
        new SelmelixControlNotificationMessage( element );

    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlNotificationMessage GetSelmelixControlNotificationMessage( this JsonElement element, string propertyName ) =>
        element.GetObject( propertyName, GetSelmelixControlNotificationMessage );

    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlNotificationMessage? TryGetSelmelixControlNotificationMessage( this JsonElement element, string propertyName ) =>
        element.TryGetObject( propertyName, GetSelmelixControlNotificationMessage );

    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixControlNotificationMessage> GetSelmelixControlNotificationMessageArray( this JsonElement element ) =>
        element.GetObjectArray( GetSelmelixControlNotificationMessage );

    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixControlNotificationMessage> GetSelmelixControlNotificationMessageArray( this JsonElement element, string propertyName ) =>
        element.GetObjectArray( propertyName, GetSelmelixControlNotificationMessage );


    /// <summary>
    /// Converts a JsonElement into a Json object
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixControlNotificationMessage>? TryGetSelmelixControlNotificationMessageArray( this JsonElement element, string propertyName ) =>
        element.TryGetObjectArray( propertyName, GetSelmelixControlNotificationMessage );
}



/// <summary>
/// XML reading helpers for notifications. A null prefix falls back to "ns", and a null manager
/// falls back to one derived from the element.
/// </summary>
public static class SelmelixControlNotificationMessageXmlSerializer
{
    /// <summary>
    /// Converts an XML object into a selmelix control notification message object.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlNotificationMessage GetSelmelixControlNotificationMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        new SelmelixControlNotificationMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );

    /// <summary>
    /// Converts an XML object into a selmelix control notification message object.
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlNotificationMessage GetSelmelixControlNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlNotificationMessageFromElement );

    /// <summary>
    /// Converts an XML object into a selmelix control notification message object.
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixControlNotificationMessage? TryGetSelmelixControlNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlNotificationMessageFromElement );

    /// <summary>
    /// Converts an XML object into a selmelix control notification message object.
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixControlNotificationMessage> GetSelmelixControlNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlNotificationMessageFromElement );

    /// <summary>
    /// Converts an XML object into a selmelix control notification message object.
    /// </summary>
    /// <param name="propertyName">The name of the property to retrieve from this object.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixControlNotificationMessage>? TryGetSelmelixControlNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixControlNotificationMessageFromElement );

}
