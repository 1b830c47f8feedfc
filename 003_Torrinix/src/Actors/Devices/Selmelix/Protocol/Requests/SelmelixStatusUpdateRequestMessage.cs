/*
 * Defines the request message that asks a device actor for a Selmelix status update, and extension
 * methods that read it from JSON and XML. The record wraps an ISelmelixStatusUpdateRequest
 * together with a correlation message, an actor id and an optional source. ToNotification pairs it
 * with a response and a target actor. The two static serializer classes only route to the record's
 * internal JSON and XML constructors. They pass a factory to the shared Get/TryGet helpers, which
 * do the property lookup and the array handling.
 */
using System;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Linq;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using Torrinix.Actors.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using System.Xml.Schema;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;



/// <summary>
/// Request asking the device actor for a status update. When it is answered, it turns into a
/// SelmelixStatusUpdateNotificationMessage.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixStatusUpdateRequestMessage" )]
public sealed record SelmelixStatusUpdateRequestMessage : GrainRequestMessage<ISelmelixStatusUpdateRequest>, ISelmelixStatusUpdateRequestMessage
{
    /// <summary>
    /// Record equality checks EqualityContract, so returning this exact type keeps the message from
    /// comparing equal to a different record that derives from the same base.
    /// </summary>
    protected override Type EqualityContract => typeof( SelmelixStatusUpdateRequestMessage );

    /// <summary>
    /// source defaults to null, so callers without a RequestSource can leave it out; all four
    /// values go straight to the base.
    /// </summary>
    public SelmelixStatusUpdateRequestMessage( IMessage correlation, Guid actorId, ISelmelixStatusUpdateRequest request, RequestSource? source = null ) : base( correlation, actorId, request, source ) { }

    /// <summary>
    /// The inner request comes from the "request" property, and the whole element still goes to the
    /// base so it can read the shared fields.
    /// </summary>
    internal SelmelixStatusUpdateRequestMessage( JsonElement json ) : base( request: json.GetSelmelixStatusUpdateRequest( "request" ), json ) { }

    /// <summary>
    /// The inner request is read with defaultPrefix, so the "request" child is looked up in the
    /// same namespace as the rest of the element.
    /// </summary>
    internal SelmelixStatusUpdateRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( request: xmlElement.GetSelmelixStatusUpdateRequestFromElement( "request", defaultPrefix, nsmgr ), xmlElement, defaultPrefix, nsmgr ) { }

    public override void ToJson( Utf8JsonWriter writer ) => base.ToJson( writer );

    /// <summary>
    /// Writes the element in the urn:ieee:std:2030.5:ns namespace. Attributes come before child
    /// elements because XmlWriter cannot add attributes after content.
    /// </summary>
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        await writer.WriteStartElementAsync( null, "SelmelixStatusUpdateRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        await WriteXmlAttributesAsync( writer: writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer: writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <summary>
    /// This fixed path string is serialized as "_t"; the matching notification uses the same string
    /// under "_rt".
    /// </summary>
    [JsonPropertyName( "_t" )]
    [XmlElement( "_t" )]
    public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStatusUpdate";

    /// <summary>
    /// Passes this whole message rather than just its payload, so the notification constructor can
    /// take both the envelope and its Request from it.
    /// </summary>
    protected internal override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId ) => new SelmelixStatusUpdateNotificationMessage( this, response, targetActorId );


    /// <summary>
    /// Gives output in the form "SelmelixStatusUpdateRequestMessage { members }". The space before the
    /// closing brace is added only when PrintMembers reports that it wrote something, so an empty
    /// body prints as "{ }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append( "SelmelixStatusUpdateRequestMessage" );
        builder.Append( " { " );
        if ( PrintMembers( builder ) )
            builder.Append( ' ' );
        builder.Append( '}' );
        return builder.ToString();
    }

    /// <summary>
    /// Adds no members of its own, so the text comes entirely from the base.
    /// </summary>
    protected override bool PrintMembers( StringBuilder builder )
    {
        return base.PrintMembers( builder );
    }

    /// <summary>
    /// No extra fields take part, so the base hash covers everything that equality compares here.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Identical references return true without comparing members; everything else, null included,
    /// is decided by the base type's Equals.
    /// </summary>
    public bool Equals(SelmelixStatusUpdateRequestMessage? other)
    {
        return ReferenceEquals( this, other ) || base.Equals( (GrainRequestMessage<ISelmelixStatusUpdateRequest>?)other );
    }

    /// <summary>
    /// Copy constructor used by with-expressions on the record; it hands the original to the base
    /// copy constructor.
    /// </summary>
    private SelmelixStatusUpdateRequestMessage( SelmelixStatusUpdateRequestMessage original ) : base( original ) { }
}


/// <summary>
/// JSON readers. Each static lambda captures no state and only calls the internal JSON constructor.
/// </summary>
public static class SelmelixStatusUpdateRequestMessageJsonSerializer
{

    /// <summary>
    /// Treats the element itself as the message object, with no property lookup.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixStatusUpdateRequestMessage GetSelmelixStatusUpdateRequestMessage(this JsonElement element) => new SelmelixStatusUpdateRequestMessage(element);

    /// <summary>
    /// Looks up propertyName through GetObject and builds the message from its value; how a missing
    /// property is handled is up to that helper.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixStatusUpdateRequestMessage GetSelmelixStatusUpdateRequestMessage(this JsonElement element, string propertyName) => 
    element.GetObject( propertyName, static element => new SelmelixStatusUpdateRequestMessage( element ) );

    /// <summary>
    /// Same factory as the Get form, routed through TryGetObject instead.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixStatusUpdateRequestMessage TryGetSelmelixStatusUpdateRequestMessage(this JsonElement element, string propertyName) => 
    element.TryGetObject( propertyName, static element => new SelmelixStatusUpdateRequestMessage( element ) );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixStatusUpdateRequestMessage> GetSelmelixStatusUpdateRequestMessageArray(this JsonElement element) => 
    element.GetObjectArray(static element => new SelmelixStatusUpdateRequestMessage(element));

    /// <summary>
    /// Reads propertyName as an array and builds one message per entry through GetObjectArray.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixStatusUpdateRequestMessage> GetSelmelixStatusUpdateRequestMessageArray( this JsonElement element, string propertyName ) => 
        element.GetObjectArray( propertyName, static element => new SelmelixStatusUpdateRequestMessage( element ) );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixStatusUpdateRequestMessage> TryGetSelmelixStatusUpdateRequestMessageArray( this JsonElement element, string propertyName ) => 
    element.TryGetObjectArray( propertyName, static element => new SelmelixStatusUpdateRequestMessage( element ) );
}

/// <summary>
/// XML readers. A missing defaultPrefix becomes "ns", and a missing nsmgr comes from
/// DefaultNamespaceManager with that same "ns" prefix and the urn:ieee:std:2030.5:ns namespace, so
/// the default prefix and manager match.
/// </summary>
public static class SelmelixStatusUpdateRequestMessageXmlSerializer
{

    /// <summary>
    /// Builds straight from xmlElement. Called with no optional arguments, the constructor receives
    /// "ns" and a manager created for "ns".
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixStatusUpdateRequestMessage GetSelmelixStatusUpdateRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new SelmelixStatusUpdateRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ));

    /// <summary>
    /// The defaults are resolved once here and handed to the factory as arguments. The static
    /// lambda's parameters shadow the outer ones, so the lambda sees the resolved values.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixStatusUpdateRequestMessage GetSelmelixStatusUpdateRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) => 
          xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( element, defaultPrefix, nsmgr ) => new SelmelixStatusUpdateRequestMessage(element, defaultPrefix, nsmgr));

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixStatusUpdateRequestMessage TryGetSelmelixStatusUpdateRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) => 
          xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( element, defaultPrefix, nsmgr ) => new SelmelixStatusUpdateRequestMessage(element, defaultPrefix, nsmgr));
    
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixStatusUpdateRequestMessage> GetSelmelixStatusUpdateRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) => 
          xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( element, defaultPrefix, nsmgr ) => new SelmelixStatusUpdateRequestMessage(element, defaultPrefix, nsmgr));

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixStatusUpdateRequestMessage> TryGetSelmelixStatusUpdateRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) => 
          xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( element, defaultPrefix, nsmgr ) => new SelmelixStatusUpdateRequestMessage(element, defaultPrefix, nsmgr));
}
