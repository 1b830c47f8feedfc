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
/// The XmlType name and namespace must match the strings written by ToXmlAsync.
/// </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetUserProfileNotificationMessage" )]
public sealed record GetUserProfileNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Builds a notification from a user-profile request and its response. Taking the interface
    /// type means any implementation of IGetUserProfileRequestMessage can be passed here, not only
    /// the concrete record.
    /// </summary>
    public GetUserProfileNotificationMessage( IGetUserProfileRequestMessage request, IResponseMessage response, Guid targetActorId )
        : base( request, response, targetActorId )
    {
    }


    /// <summary>
    /// All fields are read by NotificationMessage; this type adds no state of its own.
    /// </summary>
    internal GetUserProfileNotificationMessage( JsonElement json )
        : base( json )
    {
    }


    /// <summary>
    /// The prefix and namespace manager are passed through to the base reader unchanged.
    /// </summary>
    internal GetUserProfileNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( xmlElement, defaultPrefix, nsmgr )
    {
    }


    /// <summary>
    /// Only delegates to the base writer, so the JSON shape is set entirely by NotificationMessage
    /// together with the "_rt" value.
    /// </summary>
    public override void ToJson( Utf8JsonWriter writer )
        => base.ToJson( writer );


    /// <summary>
    /// Writes the root element with this type's own name. The order is fixed: start element,
    /// attributes, child elements, end element.
    /// </summary>
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // The literal name and namespace must match the XmlType attribute above.
        await writer.WriteStartElementAsync( null, "GetUserProfileNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        // Must run while the start tag is still open, before any child element is written.
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }


    /// <summary>
    /// Must equal the Type string of GetUserProfileRequestMessage, because it names the kind of
    /// request this notification answers.
    /// </summary>
    [JsonPropertyName( "_rt" )]
    [XmlElement( "_rt" )]
    public override string RequestType => "Principals/Users/Requests/GetUserProfile";
}

#region Serializers

/// <summary>
/// JSON readers for GetUserProfileNotificationMessage. They do no validation; fields are read by
/// the constructor of the base record.
/// </summary>
public static class GetUserProfileNotificationMessageJsonSerializer
{
    /// <summary>
    /// Creates an instance of <see cref="GetUserProfileNotificationMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="GetUserProfileNotificationMessage"/> from. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileNotificationMessage GetGetUserProfileNotificationMessage( this JsonElement element )
        => new GetUserProfileNotificationMessage( element );


    /// <inheritdoc cref="GetGetUserProfileNotificationMessage(JsonElement)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileNotificationMessage GetGetUserProfileNotificationMessage( this JsonElement element, string propertyName )
        => element.GetObject( propertyName, GetGetUserProfileNotificationMessage );


    /// <summary>
    /// Gets an instance of <see cref="GetUserProfileNotificationMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <remarks> Returns null if the value is null. </remarks>
    /// <param name="element"> The JSON element to get the <see cref="GetUserProfileNotificationMessage"/> from. </param>
    /// <param name="propertyName"> The name of the property to get the <see cref="GetUserProfileNotificationMessage"/> from. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileNotificationMessage TryGetGetUserProfileNotificationMessage( this JsonElement element, string propertyName )
        => element.TryGetObject( propertyName, GetGetUserProfileNotificationMessage! );


    /// <summary>
    /// Gets an array of <see cref="GetUserProfileNotificationMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="GetUserProfileNotificationMessage"/> from. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUserProfileNotificationMessage> GetGetUserProfileNotificationMessageArray( this JsonElement element )
        => element.GetObjectArray( GetGetUserProfileNotificationMessage );


    /// <summary>
    /// Gets an array of <see cref="GetUserProfileNotificationMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="GetUserProfileNotificationMessage"/> from. </param>
    /// <param name="propertyName"> The name of the property to get the <see cref="GetUserProfileNotificationMessage"/> from. </param>
    /// <remarks> This method throws if the value is missing or null. </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUserProfileNotificationMessage> GetGetUserProfileNotificationMessageArray( this JsonElement element, string propertyName )
        => element.GetObjectArray( propertyName, GetGetUserProfileNotificationMessage );


    /// <summary>
    /// Gets an array of <see cref="GetUserProfileNotificationMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="GetUserProfileNotificationMessage"/> from. </param>
    /// <param name="propertyName"> The name of the property to get the <see cref="GetUserProfileNotificationMessage"/> from. </param>
    /// <returns> An array of <see cref="GetUserProfileNotificationMessage"/> instances or null the actual value is null. </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUserProfileNotificationMessage> TryGetGetUserProfileNotificationMessageArray( this JsonElement element, string propertyName )
        => element.TryGetObjectArray( propertyName, GetGetUserProfileNotificationMessage );
}


#endregion
