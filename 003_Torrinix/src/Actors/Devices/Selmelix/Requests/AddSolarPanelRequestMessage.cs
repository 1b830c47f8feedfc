/*
 * Defines the request that asks the actor identified by actorId to add a solar panel described by
 * an ISolarPanelDefinition, with extension methods that read such requests from JSON and XML. A
 * request is created directly or through the internal JSON and XML constructors, which pull the
 * definition from "request" and hand the rest to the base class. The static readers are the public
 * way to reach those constructors. ToNotification turns a request plus its response into the
 * matching AddSolarPanelNotificationMessage, and ToXmlAsync writes the message inside its own
 * element in the 2030.5 namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSolarPanelRequestMessage" )]
public sealed record AddSolarPanelRequestMessage : RequestMessage< ISolarPanelDefinition >, IAddSolarPanelRequestMessage,
                                                   IEquatable< AddSolarPanelRequestMessage >
{
    /// <summary>
    /// Makes records of this type compare unequal to other RequestMessage records whose field
    /// values happen to match.
    /// </summary>
    protected override Type EqualityContract => typeof(AddSolarPanelRequestMessage);

    /// <summary>
    /// correlation, actorId, request and source go to the base unchanged, and source is null when
    /// omitted.
    /// </summary>
    public AddSolarPanelRequestMessage( IMessage correlation,
                                        Guid actorId,
                                        ISolarPanelDefinition request,
                                        RequestSource? source = null )
        : base( correlation, actorId, request, source ) {}

    internal AddSolarPanelRequestMessage( JsonElement json )
        : base( json.GetSolarPanelDefinition( "request" ), json ) {}

    /// <summary>
    /// The definition is read from the "request" child using an empty prefix, while defaultPrefix
    /// and nsmgr go to the base for the other fields.
    /// </summary>
    internal AddSolarPanelRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( xmlElement.GetSolarPanelDefinitionFromElement( "request", "", nsmgr ), xmlElement, defaultPrefix, nsmgr ) {}

    /// <inheritdoc />
    public override void ToJson( Utf8JsonWriter writer ) => base.ToJson( writer );

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // The steps run in this order: start element, then attributes, then child elements.
        // XmlWriter accepts attributes only before any content of the open element, so swapping
        // the two base calls would make it throw.
        await writer.WriteStartElementAsync( null, "AddSolarPanelRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <inheritdoc />
    [JsonPropertyName( "_t" )]
    [XmlElement( "_t" )]
    public override string Type => "Actors/Devices/Selmelix/Requests/AddSolarPanel";

    /// <summary>
    /// Called with the response and the target actor. The notification it returns has a RequestType
    /// equal to this Type string, "Actors/Devices/Selmelix/Requests/AddSolarPanel".
    /// </summary>
    protected internal override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId )
        => new AddSolarPanelNotificationMessage( this, response, targetActorId );

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append( "AddSolarPanelRequestMessage" );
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
    public bool Equals( AddSolarPanelRequestMessage? other ) => ReferenceEquals( this, other ) || base.Equals( other );

    /// <summary>
    /// Copy constructor used by with-expressions; it only forwards to the base copy constructor.
    /// </summary>
    private AddSolarPanelRequestMessage( AddSolarPanelRequestMessage original ) : base( original ) {}
}

/// <summary>
/// JSON readers: every method ends in the internal JsonElement constructor, reached through
/// GetAddSolarPanelRequestMessage.
/// </summary>
public static class AddSolarPanelRequestMessageJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddSolarPanelRequestMessage GetAddSolarPanelRequestMessage( this JsonElement element ) => new(element);

    /// <summary>
    /// Delegates the property lookup to GetObject, passing GetAddSolarPanelRequestMessage as the
    /// factory.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddSolarPanelRequestMessage GetAddSolarPanelRequestMessage( this JsonElement element, string propertyName )
        => element.GetObject( propertyName, GetAddSolarPanelRequestMessage );

    /// <summary>
    /// Same as the overload above but routed through TryGetObject, which sets the behaviour for a
    /// missing or null property.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddSolarPanelRequestMessage TryGetAddSolarPanelRequestMessage( this JsonElement element, string propertyName )
        => element.TryGetObject( propertyName, GetAddSolarPanelRequestMessage );

    /// <summary>
    /// Reads the element itself as an array via GetObjectArray; the propertyName overloads below do
    /// the same for a named property.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<AddSolarPanelRequestMessage> GetAddSolarPanelRequestMessageArray( this JsonElement element )
        => element.GetObjectArray( GetAddSolarPanelRequestMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<AddSolarPanelRequestMessage> GetAddSolarPanelRequestMessageArray( this JsonElement element, string propertyName )
        => element.GetObjectArray( propertyName, GetAddSolarPanelRequestMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<AddSolarPanelRequestMessage> TryGetAddSolarPanelRequestMessageArray( this JsonElement element, string propertyName )
        => element.TryGetObjectArray( propertyName, GetAddSolarPanelRequestMessage );
}

/// <summary>
/// XML readers: each replaces a missing prefix with "ns" and a missing namespace manager with one
/// from DefaultNamespaceManager for "ns" and the 2030.5 namespace URI, so callers may pass only the
/// element.
/// </summary>
public static class AddSolarPanelRequestMessageXmlSerializer
{
    /// <summary>
    /// The two fallbacks are applied independently. A caller passing only nsmgr still gets the
    /// prefix "ns", and a caller passing only a prefix gets a manager built for "ns", not for that
    /// prefix.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddSolarPanelRequestMessage GetAddSolarPanelRequestMessageFromElement( this XmlElement xmlElement,
                                                                                         string? defaultPrefix = null,
                                                                                         XmlNamespaceManager? nsmgr = null )
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ));

    /// <summary>
    /// The defaults are resolved here once and passed on, along with
    /// GetAddSolarPanelRequestMessageFromElement as the factory for the child named propertyName.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddSolarPanelRequestMessage GetAddSolarPanelRequestMessageFromElement( this XmlElement xmlElement,
                                                                                         string propertyName,
                                                                                         string? defaultPrefix = null,
                                                                                         XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectFromElement( propertyName,
                                           defaultPrefix ?? "ns",
                                           nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                           GetAddSolarPanelRequestMessageFromElement );

    /// <summary>
    /// Like the method above but routed through TryGetObjectFromElement, which decides what an
    /// absent child yields.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddSolarPanelRequestMessage TryGetAddSolarPanelRequestMessageFromElement( this XmlElement xmlElement,
                                                                                            string propertyName,
                                                                                            string? defaultPrefix = null,
                                                                                            XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectFromElement( propertyName,
                                              defaultPrefix ?? "ns",
                                              nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                              GetAddSolarPanelRequestMessageFromElement );

    /// <summary>
    /// Array variant built on GetObjectArrayFromElement, with the same defaults and factory.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList< AddSolarPanelRequestMessage > GetAddSolarPanelRequestMessageArrayFromElement( this XmlElement xmlElement,
                                                                                                                  string propertyName,
                                                                                                                  string? defaultPrefix = null,
                                                                                                                  XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectArrayFromElement( propertyName,
                                                defaultPrefix ?? "ns",
                                                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                GetAddSolarPanelRequestMessageFromElement );

    /// <summary>
    /// Try variant of the array reader, using TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList< AddSolarPanelRequestMessage > TryGetAddSolarPanelRequestMessageArrayFromElement( this XmlElement xmlElement,
                                                                                                                     string propertyName,
                                                                                                                     string? defaultPrefix = null,
                                                                                                                     XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectArrayFromElement( propertyName,
                                                   defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                   GetAddSolarPanelRequestMessageFromElement );
}
