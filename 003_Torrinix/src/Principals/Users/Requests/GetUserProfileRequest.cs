using Torrinix.Messaging;
using Torrinix.Principals;
using Torrinix.Text.Json;
using System;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// The XmlType name and namespace must stay equal to the literal strings written by ToXmlAsync.
/// Otherwise XmlSerializer-based readers and this hand-written writer would disagree on the element
/// name.
/// </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetUserProfileRequestMessage" )]
public sealed record GetUserProfileRequestMessage : RequestMessage, IGetUserProfileRequestMessage
{
    /// <summary>
    /// Builds a new request. The correlation message, actor id and optional source are all handled
    /// by RequestMessage; this type adds no state of its own.
    /// </summary>
    public GetUserProfileRequestMessage( IMessage correlation, Guid actorId, RequestSource? source = default )
        : base( correlation, actorId, source )
    {
    }


    /// <summary>
    /// Internal so that callers go through the JSON serializer extensions. All fields are read by
    /// the base record.
    /// </summary>
    internal GetUserProfileRequestMessage( JsonElement json )
        : base( json )
    {
    }


    /// <summary>
    /// Internal so that callers go through the XML serializer extensions. The prefix and namespace
    /// manager are passed through unchanged to the base record's reader.
    /// </summary>
    internal GetUserProfileRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( xmlElement, defaultPrefix, nsmgr )
    {
    }


    /// <summary>
    /// This override only delegates to the base writer. The request carries no extra fields, so its
    /// JSON shape is the base shape, and the type is told apart by the "_t" value.
    /// </summary>
    public override void ToJson( Utf8JsonWriter writer )
        => base.ToJson( writer );


    /// <summary>
    /// Writes the element by hand so the root name and namespace come from this derived type and
    /// not from the base. The steps must stay in order: start element, then attributes, then child
    /// elements, then end element.
    /// </summary>
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // A null prefix lets the writer choose or reuse the prefix for the namespace. The literal
        // namespace must match the XmlType attribute above.
        await writer.WriteStartElementAsync( null, "GetUserProfileRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        // Attributes can be written only while the start tag is still open, so this call must come
        // before any child element is written.
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        // Child elements close the start tag. Any attribute written after this point would throw.
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }


    /// <summary>
    /// This discriminator tells the reading side which message type to build. Changing the string
    /// breaks the reading of messages that were already stored or are in flight.
    /// </summary>
    [JsonPropertyName( "_t" )]
    [XmlElement( "_t" )]
    public override string Type => "Principals/Users/Requests/GetUserProfile";


    /// <summary>
    /// Pairs this request with its response to make the notification sent to targetActorId. The
    /// value must match the RequestType in GetUserProfileNotificationMessage.
    /// </summary>
    protected internal override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId )
        => new GetUserProfileNotificationMessage( this, response, targetActorId );
}

#region Serializers

/// <summary>
/// JSON readers for GetUserProfileRequestMessage. Like the other readers, they do no validation.
/// </summary>
public static class GetUserProfileRequestMessageJsonSerializer
{
    /// <summary>
    /// Creates an instance of <see cref="GetUserProfileRequestMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="GetUserProfileRequestMessage"/> from. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileRequestMessage GetGetUserProfileRequestMessage( this JsonElement element )
        => new GetUserProfileRequestMessage( element );


    /// <inheritdoc cref="GetGetUserProfileRequestMessage(JsonElement)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileRequestMessage GetGetUserProfileRequestMessage( this JsonElement element, string propertyName )
        => element.GetObject( propertyName, GetGetUserProfileRequestMessage );


    /// <summary>
    /// Gets an instance of <see cref="GetUserProfileRequestMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <remarks> Returns null if the value is null. </remarks>
    /// <param name="element"> The JSON element to get the <see cref="GetUserProfileRequestMessage"/> from. </param>
    /// <param name="propertyName"> The name of the property to get the <see cref="GetUserProfileRequestMessage"/> from. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileRequestMessage TryGetGetUserProfileRequestMessage( this JsonElement element, string propertyName )
        => element.TryGetObject( propertyName, GetGetUserProfileRequestMessage! );


    /// <summary>
    /// Gets an array of <see cref="GetUserProfileRequestMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="GetUserProfileRequestMessage"/> from. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUserProfileRequestMessage> GetGetUserProfileRequestMessageArray( this JsonElement element )
        => element.GetObjectArray( GetGetUserProfileRequestMessage );


    /// <summary>
    /// Gets an array of <see cref="GetUserProfileRequestMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="GetUserProfileRequestMessage"/> from. </param>
    /// <param name="propertyName"> The name of the property to get the <see cref="GetUserProfileRequestMessage"/> from. </param>
    /// <remarks> This method throws if the value is missing or null. </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUserProfileRequestMessage> GetGetUserProfileRequestMessageArray( this JsonElement element, string propertyName )
        => element.GetObjectArray( propertyName, GetGetUserProfileRequestMessage );


    /// <summary>
    /// Gets an array of <see cref="GetUserProfileRequestMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="GetUserProfileRequestMessage"/> from. </param>
    /// <param name="propertyName"> The name of the property to get the <see cref="GetUserProfileRequestMessage"/> from. </param>
    /// <returns> An array of <see cref="GetUserProfileRequestMessage"/> instances or null the actual value is null. </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUserProfileRequestMessage> TryGetGetUserProfileRequestMessageArray( this JsonElement element, string propertyName )
        => element.TryGetObjectArray( propertyName, GetGetUserProfileRequestMessage );
}


/// <summary>
/// XML readers for GetUserProfileRequestMessage. They default the prefix to "ns" and take the
/// namespace manager from the element when none is given.
/// </summary>
public static class GetUserProfileRequestMessageXmlSerializer
{
    /// <summary>
    /// Element-level reader, which the overloads below use as their per-item callback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileRequestMessage GetGetUserProfileRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => new GetUserProfileRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileRequestMessage GetGetUserProfileRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetUserProfileRequestMessageFromElement );


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileRequestMessage TryGetGetUserProfileRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetUserProfileRequestMessageFromElement );


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUserProfileRequestMessage> GetGetUserProfileRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetUserProfileRequestMessageFromElement );


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUserProfileRequestMessage> TryGetGetUserProfileRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetUserProfileRequestMessageFromElement );
}


#endregion
