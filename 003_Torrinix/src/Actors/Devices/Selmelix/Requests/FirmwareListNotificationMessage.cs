/*
 * Defines the notification that follows a firmware-list request, plus JSON and XML extension
 * readers for it. It derives from the non-generic NotificationMessage, so only the request,
 * response and target actor reach the base and no payload argument is passed or read. The JSON and
 * XML constructors hand their whole input to the base, and the static readers are the public route
 * to them. ToXmlAsync frames the base-written content in a FirmwareListNotificationMessage element
 * in the 2030.5 namespace, while equality, hashing and printing defer to the base.
 */
using Torrinix.Messaging;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text.Json;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "FirmwareListNotificationMessage")]
public sealed record FirmwareListNotificationMessage : NotificationMessage, IEquatable<FirmwareListNotificationMessage>
{
    /// <summary>
    /// Keeps this record unequal to other NotificationMessage records that have the same field
    /// values.
    /// </summary>
    protected override Type EqualityContract => typeof(FirmwareListNotificationMessage);

    /// <summary>
    /// Accepts only an IFirmwareListRequestMessage, so the notification cannot be paired with
    /// another kind of request at this point.
    /// </summary>
    public FirmwareListNotificationMessage( IFirmwareListRequestMessage request, IResponseMessage response, Guid targetActorId )
        : base( request, response, targetActorId ) {}

    /// <summary>
    /// No field is read here; all parsing is left to the base constructor.
    /// </summary>
    internal FirmwareListNotificationMessage( JsonElement json ) : base( json ) {}

    /// <summary>
    /// defaultPrefix and nsmgr are passed straight through; the static readers below supply "ns"
    /// defaults when callers omit them.
    /// </summary>
    internal FirmwareListNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( xmlElement, defaultPrefix, nsmgr ) {}

    /// <inheritdoc />
    public override void ToJson( Utf8JsonWriter writer ) => base.ToJson( writer );

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // The element is opened before the base writes attributes and then child elements.
        // XmlWriter rejects attributes once element content has started, so this order must hold.
        await writer.WriteStartElementAsync( null, "FirmwareListNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <inheritdoc />
    [JsonPropertyName( "_rt" )]
    [XmlElement( "_rt" )]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/FirmwareList";

    /// <summary>
    /// Produces "FirmwareListNotificationMessage { ... }". The space before '}' is added only when
    /// PrintMembers reports that it wrote members, so an empty print gives
    /// "FirmwareListNotificationMessage { }".
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append( "FirmwareListNotificationMessage" );
        sb.Append( " { " );
        if( PrintMembers( sb ) ) sb.Append( ' ' );
        sb.Append( '}' );
        return sb.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers( StringBuilder builder ) => base.PrintMembers( builder );

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals( FirmwareListNotificationMessage? other ) => ReferenceEquals( this, other ) || base.Equals( other );

    /// <summary>
    /// Copy constructor for with-expressions; all copying is left to the base.
    /// </summary>
    private FirmwareListNotificationMessage( FirmwareListNotificationMessage original ) : base( original ) {}
}

/// <summary>
/// JSON readers, all ending in the internal JsonElement constructor through
/// GetFirmwareListNotificationMessage.
/// </summary>
public static class FirmwareListNotificationMessageJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareListNotificationMessage GetFirmwareListNotificationMessage( this JsonElement element ) => new(element);

    /// <summary>
    /// Delegates the lookup of propertyName to GetObject, with GetFirmwareListNotificationMessage
    /// as the factory.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareListNotificationMessage GetFirmwareListNotificationMessage( this JsonElement element, string propertyName )
        => element.GetObject( propertyName, GetFirmwareListNotificationMessage );

    /// <summary>
    /// Try form of the method above; TryGetObject decides the result for a missing property.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareListNotificationMessage TryGetFirmwareListNotificationMessage( this JsonElement element, string propertyName )
        => element.TryGetObject( propertyName, GetFirmwareListNotificationMessage );

    /// <summary>
    /// Reads the element itself as an array through GetObjectArray, with the same factory.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<FirmwareListNotificationMessage> GetFirmwareListNotificationMessageArray( this JsonElement element )
        => element.GetObjectArray( GetFirmwareListNotificationMessage );

    /// <summary>
    /// Array read from the named property; the Try variant below uses TryGetObjectArray instead.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<FirmwareListNotificationMessage> GetFirmwareListNotificationMessageArray( this JsonElement element, string propertyName )
        => element.GetObjectArray( propertyName, GetFirmwareListNotificationMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<FirmwareListNotificationMessage> TryGetFirmwareListNotificationMessageArray( this JsonElement element, string propertyName )
        => element.TryGetObjectArray( propertyName, GetFirmwareListNotificationMessage );
}

/// <summary>
/// XML readers: each replaces a null prefix with "ns" and a null manager with
/// DefaultNamespaceManager("ns", the 2030.5 URI), then calls the internal constructor or a shared
/// helper.
/// </summary>
public static class FirmwareListNotificationMessageXmlSerializer
{
    /// <summary>
    /// Example: calling with only the element uses the prefix "ns" and a manager built for "ns".
    /// Passing the prefix "p" alone still builds the manager for "ns", because the two fallbacks
    /// are independent.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareListNotificationMessage GetFirmwareListNotificationMessageFromElement( this XmlElement xmlElement,
                                                                                                 string? defaultPrefix = null,
                                                                                                 XmlNamespaceManager? nsmgr = null )
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ));

    /// <summary>
    /// Names the type argument explicitly, unlike the sibling readers, which let it be inferred.
    /// The helper receives the resolved defaults and GetFirmwareListNotificationMessageFromElement
    /// as the factory.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareListNotificationMessage GetFirmwareListNotificationMessageFromElement( this XmlElement xmlElement,
                                                                                                 string propertyName,
                                                                                                 string? defaultPrefix = null,
                                                                                                 XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectFromElement< FirmwareListNotificationMessage >( propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
            GetFirmwareListNotificationMessageFromElement );

    /// <summary>
    /// Try variant routed through TryGetObjectFromElement, which decides what an absent child
    /// yields.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareListNotificationMessage TryGetFirmwareListNotificationMessageFromElement( this XmlElement xmlElement,
                                                                                                    string propertyName,
                                                                                                    string? defaultPrefix = null,
                                                                                                    XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectFromElement( propertyName,
                                              defaultPrefix ?? "ns",
                                              nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                              GetFirmwareListNotificationMessageFromElement );

    /// <summary>
    /// Array variant over the child named propertyName via GetObjectArrayFromElement, with the same
    /// defaults.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList< FirmwareListNotificationMessage > GetFirmwareListNotificationMessageArrayFromElement( this XmlElement xmlElement,
                                                                                                                          string propertyName,
                                                                                                                          string? defaultPrefix = null,
                                                                                                                          XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectArrayFromElement( propertyName,
                                                defaultPrefix ?? "ns",
                                                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                GetFirmwareListNotificationMessageFromElement );

    /// <summary>
    /// Try form of the array reader, using TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList< FirmwareListNotificationMessage > TryGetFirmwareListNotificationMessageArrayFromElement( this XmlElement xmlElement,
                                                                                                                             string propertyName,
                                                                                                                             string? defaultPrefix = null,
                                                                                                                             XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectArrayFromElement( propertyName,
                                                   defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                   GetFirmwareListNotificationMessageFromElement );
}
