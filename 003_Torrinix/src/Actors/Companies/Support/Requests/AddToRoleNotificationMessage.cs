using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Actors.Companies.Support.Requests;
// Notification that an add-to-role request has been handled.
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddToRoleNotificationMessage" )]
public sealed record class AddToRoleNotificationMessage : NotificationMessage, IEquatable<AddToRoleNotificationMessage>
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof( AddToRoleNotificationMessage );

    /// <inheritdoc />
    public AddToRoleNotificationMessage( IAddToRoleRequestMessage request, IResponseMessage response, Guid targetActorId )
        : base( request, response, targetActorId )
     { }

    /// <summary>
    /// Internal so that only the JSON helpers below build a message from a parsed element; the base
    /// type reads every field.
    /// </summary>
    internal AddToRoleNotificationMessage( JsonElement json )
        : base( json )
    { }

    /// <summary>
    /// Internal counterpart for XML. The caller supplies the prefix and namespace manager used to
    /// find child elements, so they must agree with the namespace the element was written in.
    /// </summary>
    internal AddToRoleNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( xmlElement, defaultPrefix, nsmgr )
    { }

    /// <inheritdoc/>
    public override void ToJson( Utf8JsonWriter writer )
    {
        // No members beyond the base, so the JSON form is exactly the base form. Add writes here
        // if this type gains fields.
        base.ToJson( writer );
    }
    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // The element is written in the fixed namespace with no explicit prefix, so the writer
        // picks or declares one. Readers must resolve that namespace, which the XML helpers do by
        // default through the "ns" prefix.
        await writer.WriteStartElementAsync( null, "AddToRoleNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false ); ;
        // Attributes must be written before child elements. XmlWriter cannot add attributes to an
        // element once content has been written into it.
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        // Closes the element opened above. Every path through the two helper calls must leave the
        // writer at this element's depth.
        await writer.WriteEndElementAsync().ConfigureAwait( false ); ;
    }

    /// <inheritdoc/>
    [XmlElement( "_rt" )]
    [System.Text.Json.Serialization.JsonPropertyName( "_rt" )]
    public override string RequestType
    {
        // A fixed value per type, written under the "_rt" key in both JSON and XML. Renaming it
        // changes what every serialized notification of this type carries.
        get =>
            "Actors/Companies/Support/Requests/AddToRole";
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        // Same shape as the compiler-made record ToString: the type name, then the members inside
        // braces.
        var builder = new System.Text.StringBuilder();
        builder.Append( "AddToRoleNotificationMessage" );
        builder.Append( " { " );
        // A separating space is added only when PrintMembers wrote something. Members give
        // "AddToRoleNotificationMessage { a = 1 }"; none give "AddToRoleNotificationMessage { }".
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
        // No members of its own, so the base text is the whole member list.
        return base.PrintMembers( builder );
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Defers to the base because equality also defers to it. The two must stay in step if
        // fields are added here.
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals( AddToRoleNotificationMessage? other )
    {
        // The reference check settles the same-instance case without a field comparison. Otherwise
        // the base record compares fields and EqualityContract, so another message type with the
        // same fields is never equal.
        return ReferenceEquals( this, other )
            || base.Equals( other );
    }
    /// <summary>
    /// Private copy constructor that the record `with` expression uses to clone before applying
    /// changes.
    /// </summary>
    AddToRoleNotificationMessage( AddToRoleNotificationMessage original )
        : base( original )
    { }
}
// JSON deserialization helpers for AddToRoleNotificationMessage.
public static class AddToRoleNotificationMessageJsonSerializer
{
    /// <summary>
    /// Gets an <see cref="AddToRoleNotificationMessage"/> instance from the value of the property.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element.
    /// </param>
    /// <returns>
    ///  The <see cref="AddToRoleNotificationMessage"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddToRoleNotificationMessage GetAddToRoleNotificationMessage( this JsonElement element )
    {
        // Reads the element itself, not a named property. The caller must already have moved to
        // the message object.
        return new AddToRoleNotificationMessage( element );
    }
    /// <summary>
    /// Gets an <see cref="AddToRoleNotificationMessage"/> instance from the value of the specified property.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <returns>
    ///  The <see cref="AddToRoleNotificationMessage"/> value that was deserialized or default if the property was not found.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddToRoleNotificationMessage GetAddToRoleNotificationMessage( this JsonElement element, string propertyName )
    {
        // Required form. GetObject looks up the named property and hands its value to the element
        // reader above.
        return element.GetObject( propertyName, static ( element ) => element.GetAddToRoleNotificationMessage() );
    }
    /// <summary>
    /// Gets an optional <see cref="AddToRoleNotificationMessage"/> instance from the value of the specified property.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <returns>
    ///  The <see cref="AddToRoleNotificationMessage"/> value that was deserialized or default if the property was not found.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddToRoleNotificationMessage TryGetAddToRoleNotificationMessage( this JsonElement element, string propertyName )
    {
        // Optional form. Per its summary, it gives default when the property is absent, so callers
        // must allow for a missing result despite the non-nullable return type.
        return element.TryGetObject( propertyName, static ( element ) => element.GetAddToRoleNotificationMessage());
    }
    /// <summary>
    /// Gets an <see cref="IReadOnlyList{AddToRoleNotificationMessage}"/> instance from the value of the source element.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element
    ///  that the value will be sourced from.
    /// </param>
    /// <returns>
    ///  The <see cref="IReadOnlyList{AddToRoleNotificationMessage}"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArray( this JsonElement element )
    {
        // The element must itself be the array. Each item is read with the single-object reader.
        return element.GetObjectArray( static ( element ) => element.GetAddToRoleNotificationMessage() );
    }
    /// <summary>
    /// Gets an <see cref="IReadOnlyList{AddToRoleNotificationMessage}"/> instance from the value of the source element.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <returns>
    ///  The <see cref="IReadOnlyList{AddToRoleNotificationMessage}"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArray( this JsonElement element, string propertyName )
    {
        // Reads the array held under the named property, one message per item.
        return element.GetObjectArray( propertyName, static ( element ) => element.GetAddToRoleNotificationMessage() );
    }
    /// <summary>
    /// Gets an optional <see cref="IReadOnlyList{AddToRoleNotificationMessage}"/> instance from the value of the source element.
    /// </summary>
    /// <param name="element">
    ///  The source <see cref="JsonElement"/> parent element.
    /// </param>
    /// <param name="propertyName">
    ///  The name of the property that child element to serialize was attached to.
    /// </param>
    /// <returns>
    ///  The <see cref="IReadOnlyList{AddToRoleNotificationMessage}"/> value that was deserialized or default if the property was not found.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<AddToRoleNotificationMessage> TryGetAddToRoleNotificationMessageArray( this JsonElement element, string propertyName )
    {
        // Optional array form. Per its summary, an absent property gives default rather than a
        // list.
        return element.TryGetObjectArray( propertyName, static ( element ) => element.GetAddToRoleNotificationMessage() );
    }
}
// XML deserialization helpers for AddToRoleNotificationMessage.
public static class AddToRoleNotificationMessageXmlSerializer
{
    /// <summary>
    /// Gets an <see cref="AddToRoleNotificationMessage"/> instance from the value of the source element.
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
    ///  The <see cref="AddToRoleNotificationMessage"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddToRoleNotificationMessage GetAddToRoleNotificationMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // With no arguments, the prefix defaults to "ns" and the namespace manager binds "ns" to
        // the fixed namespace. The default prefix and manager therefore agree. A caller passing
        // only one of them must keep that pairing itself.
        return new AddToRoleNotificationMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
    }
    /// <summary>
    /// Gets an <see cref="AddToRoleNotificationMessage"/> instance from the value of the source element.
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
    ///  The <see cref="AddToRoleNotificationMessage"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddToRoleNotificationMessage GetAddToRoleNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // The same "ns" defaults are resolved once here and passed through the static lambda, so
        // the child reader sees the caller's prefix and manager.
        return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( xmlElement, defaultPrefix, nsmgr ) => xmlElement.GetAddToRoleNotificationMessageFromElement( defaultPrefix, nsmgr ) );
    }
    /// <summary>
    /// Gets an optional <see cref="AddToRoleNotificationMessage"/> instance from the value of the source element.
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
    ///  The <see cref="AddToRoleNotificationMessage"/> value that was deserialized or default if the property was not found.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static AddToRoleNotificationMessage TryGetAddToRoleNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // Optional single form. Per its summary, a missing child element gives default.
        return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( xmlElement, defaultPrefix, nsmgr ) => xmlElement.GetAddToRoleNotificationMessageFromElement( defaultPrefix, nsmgr ) );
    }
    /// <summary>
    /// Gets an <see cref="IReadOnlyList{AddToRoleNotificationMessage}"/> instance from the value of the source element.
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
    ///  The <see cref="IReadOnlyList{AddToRoleNotificationMessage}"/> value that was deserialized.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // Reads each matching child under the named element with the shared prefix and manager.
        return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( xmlElement, defaultPrefix, nsmgr ) => xmlElement.GetAddToRoleNotificationMessageFromElement( defaultPrefix, nsmgr ) );
    }
    /// <summary>
    /// Gets an optional <see cref="IReadOnlyList{AddToRoleNotificationMessage}"/> instance from the value of the source element.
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
    ///  The <see cref="IReadOnlyList{AddToRoleNotificationMessage}"/> value that was deserialized,
    ///  or an empty read only list if the value is <see langword="null"/>.
    /// </returns>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<AddToRoleNotificationMessage> TryGetAddToRoleNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // Per its summary, this gives an empty list rather than null when the value is absent.
        return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( xmlElement, defaultPrefix, nsmgr ) => xmlElement.GetAddToRoleNotificationMessageFromElement( defaultPrefix, nsmgr ) );
    }
}
