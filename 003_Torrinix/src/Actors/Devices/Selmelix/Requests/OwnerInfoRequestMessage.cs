/*
 * Defines the request record that asks for owner info, plus extension methods that rebuild it from
 * JSON or XML. It is built directly from a correlation message, an actor id, the inner owner-info
 * request and an optional source. It can also be parsed, in which case the inner request is read
 * from the "request" child first and handed to GrainRequestMessage along with the element.
 * ToNotification connects it to OwnerInfoNotificationMessage by wrapping this request together
 * with a response and a target actor id. The serializer classes follow the same defaulting pattern
 * as the notification's, with "ns" as the fallback prefix for the 2030.5 namespace.
 */
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Keeps the XML type name and namespace identical to the element written by ToXmlAsync.
/// </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "OwnerInfoRequestMessage" )]
public sealed record OwnerInfoRequestMessage : GrainRequestMessage<IOwnerInfoRequest>,
                                              IOwnerInfoRequestMessage,
                                              IEquatable<OwnerInfoRequestMessage>
{
    /// <summary>
    /// Makes equality treat this record as distinct from other GrainRequestMessage subclasses that
    /// hold equal base fields.
    /// </summary>
    protected override Type EqualityContract => typeof(OwnerInfoRequestMessage);

    /// <summary>
    /// The source is optional and passes to the base as null when omitted; the interface list lets
    /// this object be given to the OwnerInfoNotificationMessage constructor.
    /// </summary>
    public OwnerInfoRequestMessage( IMessage correlation, Guid actorId, IOwnerInfoRequest request, RequestSource? source = null ) : base( correlation, actorId, request, source )
    {
    }

    /// <summary>
    /// The inner request has to be parsed inside the constructor initializer, because the base
    /// receives it as an argument before any constructor body can run.
    /// </summary>
    internal OwnerInfoRequestMessage( JsonElement json ) : base( json.GetOwnerInfoRequest( "request" ), json ) { }

    /// <summary>
    /// The inner request is looked up with defaultPrefix, as are the base fields.
    /// </summary>
    internal OwnerInfoRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement.GetOwnerInfoRequestFromElement( "request", defaultPrefix, nsmgr ),
                                                                                                                       xmlElement, defaultPrefix, nsmgr ) { }


    /// <summary>
    /// Adds no JSON properties of its own; the inner request and the shared fields are written by
    /// the base.
    /// </summary>
    public override void ToJson( Utf8JsonWriter writer ) {
        base.ToJson( writer );
    }

    /// <summary>
    /// Attributes go right after the start element and before child elements, because XmlWriter
    /// rejects attributes once content has started.
    /// </summary>
    public override async ValueTask ToXmlAsync( XmlWriter writer ) {
        await writer.WriteStartElementAsync( null, "OwnerInfoRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <summary>
    /// The kind tag matches OwnerInfoNotificationMessage.RequestType, so the request and its
    /// notification share one route string.
    /// </summary>
    [JsonPropertyName( "_t" )]
    [XmlElement( "_t" )]
    public override string Type => "Actors/Devices/Selmelix/Requests/OwnerInfo";

    /// <summary>
    /// Passes this instance as the request, so the notification carries the original request; the
    /// return type is the base class so callers can handle every request kind alike.
    /// </summary>
    internal protected override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId )
    {
        return new OwnerInfoNotificationMessage( this, response, targetActorId );
    }

    /// <summary>
    /// Prints "OwnerInfoRequestMessage { }" when PrintMembers returns false, and otherwise adds a
    /// space after the printed members before the closing brace.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append( "OwnerInfoRequestMessage" );
        builder.Append( " { " );
        if (PrintMembers( builder )) {
            builder.Append( ' ' );
        }

        builder.Append( '}' );
        return builder.ToString();
    }

    protected override bool PrintMembers( StringBuilder builder ) { return base.PrintMembers( builder ); }

    /// <summary>
    /// The hash comes only from the base because this record has no fields of its own.
    /// </summary>
    public override int GetHashCode() { return base.GetHashCode(); }

    /// <summary>
    /// Reference identity returns true right away; other cases go to base equality, which also
    /// compares EqualityContract.
    /// </summary>
    public bool Equals( OwnerInfoRequestMessage? other ) { return ReferenceEquals( this, other ) || base.Equals( other ); }

    /// <summary>
    /// Used by "with" expressions; the base copies all state.
    /// </summary>
    private OwnerInfoRequestMessage( OwnerInfoRequestMessage original ) : base( original ) { }
}

/// <summary>
/// Each JSON overload ends in the internal JsonElement constructor, directly or as the callback to
/// the property and array helpers.
/// </summary>
public static class OwnerInfoRequestMessageJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoRequestMessage GetOwnerInfoRequestMessage( this JsonElement element )
    {
        return new OwnerInfoRequestMessage( element );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoRequestMessage GetOwnerInfoRequestMessage( this JsonElement element, string propertyName ) =>
        element.GetObject( propertyName, GetOwnerInfoRequestMessage );

    /// <summary>
    /// The nullable return means a caller must handle a null result rather than assume a request
    /// was read.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoRequestMessage? TryGetOwnerInfoRequestMessage( this JsonElement element, string propertyName ) =>
        element.TryGetObject( propertyName, GetOwnerInfoRequestMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<OwnerInfoRequestMessage> GetOwnerInfoRequestMessageArray( this JsonElement element )
    {
        return element.GetObjectArray( GetOwnerInfoRequestMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<OwnerInfoRequestMessage> GetOwnerInfoRequestMessageArray( this JsonElement element, string propertyName ) =>
        element.GetObjectArray( propertyName, GetOwnerInfoRequestMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<OwnerInfoRequestMessage>? TryGetOwnerInfoRequestMessageArray( this JsonElement element, string propertyName ) =>
        element.TryGetObjectArray( propertyName, GetOwnerInfoRequestMessage );
}

/// <summary>
/// A null prefix becomes "ns", and a null manager becomes one that binds "ns" to the 2030.5
/// namespace. A custom prefix therefore needs a manager that binds that prefix too.
/// </summary>
public static class OwnerInfoRequestMessageXmlSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoRequestMessage GetOwnerInfoRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager?
        nsmgr = null ) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ));

    /// <summary>
    /// The single-element reader is passed as the callback, so the named child is parsed with the
    /// prefix and manager resolved here.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoRequestMessage GetOwnerInfoRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
                                                                                 XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                         GetOwnerInfoRequestMessageFromElement );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoRequestMessage? TryGetOwnerInfoRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
                                                                                     XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                            GetOwnerInfoRequestMessageFromElement );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<OwnerInfoRequestMessage> GetOwnerInfoRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName,
                                                                                                     string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement
           .GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                       GetOwnerInfoRequestMessageFromElement );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<OwnerInfoRequestMessage>? TryGetOwnerInfoRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName,
                                                                                                         string? defaultPrefix = null, XmlNamespaceManager?
                                                                                                             nsmgr = null ) =>
        xmlElement
           .TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                          GetOwnerInfoRequestMessageFromElement );
}
