using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Companies.Support.Requests;
// A request message to remove a support company.
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveSupportCompanyRequestMessage" )]
public sealed record class RemoveSupportCompanyRequestMessage : GrainRequestMessage<IRemoveSupportCompanyRequest>, IRemoveSupportCompanyRequestMessage, IEquatable<RemoveSupportCompanyRequestMessage>
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof( RemoveSupportCompanyRequestMessage );

    /// <inheritdoc />
    public RemoveSupportCompanyRequestMessage( IMessage correlation, Guid actorId, IRemoveSupportCompanyRequest request, RequestSource? source = default )
        : base( correlation, actorId, request, source )
     { }

    /// <summary>
    /// The typed request is read from the "request" property before the base constructor runs,
    /// because the base takes it as an argument alongside the rest of the JSON.
    /// </summary>
    internal RemoveSupportCompanyRequestMessage( JsonElement json )
        : base( RemoveSupportCompanyRequestJsonSerializer.GetRemoveSupportCompanyRequest( json, "request" ), json )
    { }

    /// <summary>
    /// Reads the nested request from the "request" child using the same namespace manager, then
    /// passes it to the base with the element. The default prefix is passed as that child's prefix
    /// argument.
    /// </summary>
    internal RemoveSupportCompanyRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( RemoveSupportCompanyRequestXmlSerializer.GetRemoveSupportCompanyRequestFromElement( xmlElement, "request", defaultPrefix, nsmgr ), xmlElement, defaultPrefix, nsmgr )
    { }

    /// <inheritdoc/>
    public override void ToJson( Utf8JsonWriter writer )
    {
        // No fields beyond the base, so the JSON form is the base form, including the request.
        base.ToJson( writer );
    }
    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // Fixed element name and namespace. XML readers look for this exact name in that
        // namespace.
        await writer.WriteStartElementAsync( null, "RemoveSupportCompanyRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false ); ;
        // Attributes before child elements; XmlWriter rejects attributes after content.
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false ); ;
    }

    /// <inheritdoc/>
    [XmlElement( "_t" )]
    [System.Text.Json.Serialization.JsonPropertyName( "_t" )]
    public override string Type
    {
        // A fixed type value written under "_t". It shares its path with the notification's "_rt"
        // value, which ties a request to its notification type.
        get =>
            "Actors/Companies/Support/Requests/RemoveSupportCompany";
    }

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId )
    {
        // Builds the matching notification from this request, so the notification carries the same
        // typed request and the given response and target actor.
        return new RemoveSupportCompanyNotificationMessage( this, response, targetActorId );
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        // Record-style text: the type name, then the members inside braces.
        var builder = new System.Text.StringBuilder();
        builder.Append( "RemoveSupportCompanyRequestMessage" );
        builder.Append( " { " );
        // A separating space only when members were printed. None gives
        // "RemoveSupportCompanyRequestMessage { }".
        if ( PrintMembers( builder ) )
        {
            builder.Append( ' ' );
        }
        builder.Append( '}' );
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers( System.Text.StringBuilder builder )
    {
        // Adds nothing, so only base members are listed.
        return base.PrintMembers( builder );
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Must stay consistent with Equals, which also defers to the base.
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals( RemoveSupportCompanyRequestMessage? other )
    {
        // The reference check avoids comparing fields for the same instance. The base record also
        // compares EqualityContract, so other message types never match.
        return ReferenceEquals( this, other )
            || base.Equals( other );
    }
    /// <summary>
    /// Private copy constructor that `with` expressions use.
    /// </summary>
    RemoveSupportCompanyRequestMessage( RemoveSupportCompanyRequestMessage original )
        : base( original )
    { }
}
// JSON deserialization helpers for RemoveSupportCompanyRequestMessage.
public static class RemoveSupportCompanyRequestMessageJsonSerializer
{
    /// <summary>
    /// Gets an <see cref="RemoveSupportCompanyRequestMessage"/> instance from the value of the property.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element.
    /// </param>
    /// <returns>
    ///  The <see cref="RemoveSupportCompanyRequestMessage"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static RemoveSupportCompanyRequestMessage GetRemoveSupportCompanyRequestMessage( this JsonElement element )
    {
        // The element must be the message object itself.
        return new RemoveSupportCompanyRequestMessage( element );
    }
    /// <summary>
    /// Gets an <see cref="RemoveSupportCompanyRequestMessage"/> instance from the value of the specified property.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <returns>
    ///  The <see cref="RemoveSupportCompanyRequestMessage"/> value that was deserialized or default if the property was not found.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static RemoveSupportCompanyRequestMessage GetRemoveSupportCompanyRequestMessage( this JsonElement element, string propertyName )
    {
        // Looks up the named property and reads its value as one message.
        return element.GetObject( propertyName, static ( element ) => element.GetRemoveSupportCompanyRequestMessage() );
    }
    /// <summary>
    /// Gets an optional <see cref="RemoveSupportCompanyRequestMessage"/> instance from the value of the specified property.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <returns>
    ///  The <see cref="RemoveSupportCompanyRequestMessage"/> value that was deserialized or default if the property was not found.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static RemoveSupportCompanyRequestMessage TryGetRemoveSupportCompanyRequestMessage( this JsonElement element, string propertyName )
    {
        // Optional form. Per its summary, a missing property gives default despite the
        // non-nullable return.
        return element.TryGetObject( propertyName, static ( element ) => element.GetRemoveSupportCompanyRequestMessage());
    }
    /// <summary>
    /// Gets an <see cref="IReadOnlyList{RemoveSupportCompanyRequestMessage}"/> instance from the value of the source element.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element
    ///  that the value will be sourced from.
    /// </param>
    /// <returns>
    ///  The <see cref="IReadOnlyList{RemoveSupportCompanyRequestMessage}"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<RemoveSupportCompanyRequestMessage> GetRemoveSupportCompanyRequestMessageArray( this JsonElement element )
    {
        // The element must be a JSON array of messages.
        return element.GetObjectArray( static ( element ) => element.GetRemoveSupportCompanyRequestMessage() );
    }
    /// <summary>
    /// Gets an <see cref="IReadOnlyList{RemoveSupportCompanyRequestMessage}"/> instance from the value of the source element.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <returns>
    ///  The <see cref="IReadOnlyList{RemoveSupportCompanyRequestMessage}"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<RemoveSupportCompanyRequestMessage> GetRemoveSupportCompanyRequestMessageArray( this JsonElement element, string propertyName )
    {
        // Reads the array held under the named property.
        return element.GetObjectArray( propertyName, static ( element ) => element.GetRemoveSupportCompanyRequestMessage() );
    }
    /// <summary>
    /// Gets an optional <see cref="IReadOnlyList{RemoveSupportCompanyRequestMessage}"/> instance from the value of the source element.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <returns>
    ///  The <see cref="IReadOnlyList{RemoveSupportCompanyRequestMessage}"/> value that was deserialized or default if the property was not found.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<RemoveSupportCompanyRequestMessage> TryGetRemoveSupportCompanyRequestMessageArray( this JsonElement element, string propertyName )
    {
        // Per its summary, a missing property gives default.
        return element.TryGetObjectArray( propertyName, static ( element ) => element.GetRemoveSupportCompanyRequestMessage() );
    }
}
// XML deserialization helpers for RemoveSupportCompanyRequestMessage.
public static class RemoveSupportCompanyRequestMessageXmlSerializer
{
    /// <summary>
    /// Gets an <see cref="RemoveSupportCompanyRequestMessage"/> instance from the value of the source element.
    /// </summary>
    /// <param name="xmlElement">
    ///  The <see cref="XmlElement"/> parent element
    ///  that the value will be sourced from.
    /// </param>
    /// <param name="defaultPrefix">
    ///  The default prefix to use when searching for the specified <paramref name="xmlElement"/>. Default is "ns".
    /// </param>
    /// <param name="nsmgr">
    ///  The <see cref="XmlNamespaceManager"/> to use when reading this value. Default will be your document root.
    /// </param>
    /// <returns>
    ///  The <see cref="RemoveSupportCompanyRequestMessage"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static RemoveSupportCompanyRequestMessage GetRemoveSupportCompanyRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // The "ns" prefix and the manager that binds "ns" to the fixed namespace default together.
        // Override both or neither.
        return new RemoveSupportCompanyRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
    }
    /// <summary>
    /// Gets an <see cref="RemoveSupportCompanyRequestMessage"/> instance from the value of the source element.
    /// </summary>
    /// <param name="xmlElement">
    ///  The <see cref="XmlElement"/> parent element
    ///  that the value will be sourced from.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <param name="defaultPrefix">
    ///  The default prefix to use when searching for the specified <paramref name="xmlElement"/>. Default is "ns".
    /// </param>
    /// <param name="nsmgr">
    ///  The <see cref="XmlNamespaceManager"/> to use when reading this value. Default will be your document root.
    /// </param>
    /// <returns>
    ///  The <see cref="RemoveSupportCompanyRequestMessage"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static RemoveSupportCompanyRequestMessage GetRemoveSupportCompanyRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // The resolved prefix and manager are passed through the static lambda to the
        // single-element reader.
        return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( xmlElement, defaultPrefix, nsmgr ) => xmlElement.GetRemoveSupportCompanyRequestMessageFromElement( defaultPrefix, nsmgr ) );
    }
    /// <summary>
    /// Gets an optional <see cref="RemoveSupportCompanyRequestMessage"/> instance from the value of the source element.
    /// </summary>
    /// <param name="xmlElement">
    ///  The <see cref="XmlElement"/> parent element
    ///  that the value will be sourced from.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <param name="defaultPrefix">
    ///  The default prefix to use when searching for the specified <paramref name="xmlElement"/>. Default is "ns".
    /// </param>
    /// <param name="nsmgr">
    ///  The <see cref="XmlNamespaceManager"/> to use when reading this value.
    /// </param>
    /// <returns>
    ///  The <see cref="RemoveSupportCompanyRequestMessage"/> value that was deserialized or default if the property was not found.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static RemoveSupportCompanyRequestMessage TryGetRemoveSupportCompanyRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // Optional form. Per its summary, a missing child gives default.
        return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( xmlElement, defaultPrefix, nsmgr ) => xmlElement.GetRemoveSupportCompanyRequestMessageFromElement( defaultPrefix, nsmgr ) );
    }
    /// <summary>
    /// Gets an <see cref="IReadOnlyList{RemoveSupportCompanyRequestMessage}"/> instance from the value of the source element.
    /// </summary>
    /// <param name="xmlElement">
    ///  The <see cref="XmlElement"/> parent element
    ///  that the value will be sourced from.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <param name="defaultPrefix">
    ///  The default prefix to use when searching for the specified <paramref name="xmlElement"/>. Default is "ns".
    /// </param>
    /// <param name="nsmgr">
    ///  The <see cref="XmlNamespaceManager"/> to use when reading this value. Default will be your document root.
    /// </param>
    /// <returns>
    ///  The <see cref="IReadOnlyList{RemoveSupportCompanyRequestMessage}"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<RemoveSupportCompanyRequestMessage> GetRemoveSupportCompanyRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // Each matching child is read with the shared prefix and manager.
        return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( xmlElement, defaultPrefix, nsmgr ) => xmlElement.GetRemoveSupportCompanyRequestMessageFromElement( defaultPrefix, nsmgr ) );
    }
    /// <summary>
    /// Gets an optional <see cref="IReadOnlyList{RemoveSupportCompanyRequestMessage}"/> instance from the value of the source element.
    /// </summary>
    /// <param name="xmlElement">
    ///  The <see cref="XmlElement"/> parent element
    ///  that the value will be sourced from.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <param name="defaultPrefix">
    ///  The default prefix to use when searching for the specified <paramref name="xmlElement"/>. Default is "ns".
    /// </param>
    /// <param name="nsmgr">
    ///  The <see cref="XmlNamespaceManager"/> to use when reading this value. Default will be your document root.
    /// </param>
    /// <returns>
    ///  The <see cref="IReadOnlyList{RemoveSupportCompanyRequestMessage}"/> value that was deserialized,
    ///  or an empty read only list if the value is <see langword="null"/>.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<RemoveSupportCompanyRequestMessage> TryGetRemoveSupportCompanyRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // Per its summary, an absent value gives an empty list.
        return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( xmlElement, defaultPrefix, nsmgr ) => xmlElement.GetRemoveSupportCompanyRequestMessageFromElement( defaultPrefix, nsmgr ) );
    }
}
