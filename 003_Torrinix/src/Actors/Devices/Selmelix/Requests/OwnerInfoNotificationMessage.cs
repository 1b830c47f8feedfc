/*
 * Defines the notification record raised for an owner-info request, plus extension methods that
 * rebuild it from JSON or XML. The record is built either from a request, a response and a target
 * actor id, or from a parsed JSON or XML element. In every case all field handling is left to
 * NotificationMessage, and the record adds no state of its own. Writing XML emits an element named
 * after the type in the "urn:ieee:std:2030.5:ns" namespace and lets the base fill it. The two
 * static classes wrap the internal constructors in single, optional and list lookups, and the XML
 * side supplies an "ns" prefix and namespace manager when the caller passes none.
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
/// Pins the XML type name and namespace to the same values that ToXmlAsync writes, so
/// attribute-driven XML tooling and the hand-written writer agree on the element.
/// </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "OwnerInfoNotificationMessage" )]
public sealed record OwnerInfoNotificationMessage : NotificationMessage,
                                                    IEquatable<OwnerInfoNotificationMessage>
{
    /// <summary>
    /// Returning this exact type makes record equality treat a plain NotificationMessage, or
    /// another subclass holding the same base fields, as unequal to this one.
    /// </summary>
    protected override Type EqualityContract => typeof(OwnerInfoNotificationMessage);

    /// <summary>
    /// The request parameter is typed as the owner-info request interface, so only that request
    /// kind can be wrapped here; keeping the three values is left to the base constructor.
    /// </summary>
    public OwnerInfoNotificationMessage( IOwnerInfoRequestMessage request, IResponseMessage response, Guid targetActorId ) : base( request, response, targetActorId )
    {
    }

    /// <summary>
    /// Reached through GetOwnerInfoNotificationMessage; all JSON property reading happens in the
    /// base constructor.
    /// </summary>
    internal OwnerInfoNotificationMessage( JsonElement json ) : base( json ) { }

    /// <summary>
    /// Reached through the XML serializer below, which has already replaced a null prefix or
    /// namespace manager with defaults before calling in.
    /// </summary>
    internal OwnerInfoNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement, defaultPrefix, nsmgr ) { }


    /// <summary>
    /// Adds no JSON properties of its own, so the JSON form is whatever the base writer emits.
    /// </summary>
    public override void ToJson( Utf8JsonWriter writer ) {
        base.ToJson( writer );
    }

    /// <summary>
    /// The order is required: attributes must follow the start element and precede any child
    /// content, because XmlWriter refuses attributes once element content has begun.
    /// </summary>
    public override async ValueTask ToXmlAsync( XmlWriter writer ) {
        await writer.WriteStartElementAsync( null, "OwnerInfoNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <summary>
    /// The route string equals OwnerInfoRequestMessage.Type, so a notification and the request it
    /// wraps carry the same kind tag.
    /// </summary>
    [JsonPropertyName( "_rt" )]
    [XmlElement( "_rt" )]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/OwnerInfo";

    /// <summary>
    /// Gives "OwnerInfoNotificationMessage { A = 1 }" when the base prints a member "A = 1", and
    /// "OwnerInfoNotificationMessage { }" when PrintMembers returns false and writes nothing.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append( "OwnerInfoNotificationMessage" );
        builder.Append( " { " );
        if (PrintMembers( builder )) {
            builder.Append( ' ' );
        }

        builder.Append( '}' );
        return builder.ToString();
    }

    protected override bool PrintMembers( StringBuilder builder ) { return base.PrintMembers( builder ); }

    /// <summary>
    /// The hash comes only from the base because this type adds no fields, which keeps it
    /// consistent with Equals, which also defers to the base.
    /// </summary>
    public override int GetHashCode() { return base.GetHashCode(); }

    /// <summary>
    /// Comparing with the same instance returns true at once; any other comparison is decided by
    /// base equality, where EqualityContract separates record types.
    /// </summary>
    public bool Equals( OwnerInfoNotificationMessage? other ) { return ReferenceEquals( this, other ) || base.Equals( other ); }

    /// <summary>
    /// The copy constructor is used by "with" expressions; it copies nothing itself because every
    /// field lives in the base.
    /// </summary>
    private OwnerInfoNotificationMessage( OwnerInfoNotificationMessage original ) : base( original ) { }
}

/// <summary>
/// Every JSON overload funnels into the internal JsonElement constructor, either directly or as the
/// callback handed to the property and array helpers.
/// </summary>
public static class OwnerInfoNotificationMessageJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoNotificationMessage GetOwnerInfoNotificationMessage( this JsonElement element )
    {
        return new OwnerInfoNotificationMessage( element );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoNotificationMessage GetOwnerInfoNotificationMessage( this JsonElement element, string propertyName ) =>
        element.GetObject( propertyName, GetOwnerInfoNotificationMessage );

    /// <summary>
    /// The Try variants return a nullable result, so a caller must handle null instead of assuming
    /// a message was read.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoNotificationMessage? TryGetOwnerInfoNotificationMessage( this JsonElement element, string propertyName ) =>
        element.TryGetObject( propertyName, GetOwnerInfoNotificationMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<OwnerInfoNotificationMessage> GetOwnerInfoNotificationMessageArray( this JsonElement element )
    {
        return element.GetObjectArray( GetOwnerInfoNotificationMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<OwnerInfoNotificationMessage> GetOwnerInfoNotificationMessageArray( this JsonElement element, string propertyName ) =>
        element.GetObjectArray( propertyName, GetOwnerInfoNotificationMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<OwnerInfoNotificationMessage>? TryGetOwnerInfoNotificationMessageArray( this JsonElement element, string propertyName ) =>
        element.TryGetObjectArray( propertyName, GetOwnerInfoNotificationMessage );
}

/// <summary>
/// When defaultPrefix is null it becomes "ns", and when nsmgr is null a manager binding "ns" to the
/// 2030.5 namespace is built. A caller who passes only a custom prefix therefore gets a manager
/// that maps "ns" alone and should also pass a manager binding that prefix.
/// </summary>
public static class OwnerInfoNotificationMessageXmlSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoNotificationMessage GetOwnerInfoNotificationMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager?
        nsmgr = null ) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ));

    /// <summary>
    /// The single-element overload is passed as the callback, so the child element named by
    /// propertyName is parsed with the prefix and manager resolved here.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoNotificationMessage GetOwnerInfoNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
                                                                                           XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                         GetOwnerInfoNotificationMessageFromElement );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static OwnerInfoNotificationMessage? TryGetOwnerInfoNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
                                                                                               XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                            GetOwnerInfoNotificationMessageFromElement );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<OwnerInfoNotificationMessage> GetOwnerInfoNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName,
                                                                                                               string? defaultPrefix = null, XmlNamespaceManager?
                                                                                                                   nsmgr = null ) =>
        xmlElement
           .GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                       GetOwnerInfoNotificationMessageFromElement );

    /// <summary>
    /// The array variants reuse the same element callback for each item, so every item shares one
    /// prefix and one namespace manager.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<OwnerInfoNotificationMessage>? TryGetOwnerInfoNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName,
                                                                                                                   string? defaultPrefix = null,
                                                                                                                   XmlNamespaceManager? nsmgr = null ) =>
        xmlElement
           .TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                          GetOwnerInfoNotificationMessageFromElement );
}
