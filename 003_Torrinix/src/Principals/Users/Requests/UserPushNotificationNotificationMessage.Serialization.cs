using Torrinix.Messaging;
using Torrinix.Principals;
using Torrinix.Text.Json;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Principals.Users.Requests;

#region Serializers

/// <summary>
/// JSON readers for UserPushNotificationNotificationMessage. Every reader builds the message
/// straight from the element and does no validation, so a malformed or partial object surfaces only
/// when the message's own constructor or later code touches the missing data.
/// </summary>
public static class UserPushNotificationNotificationMessageJsonSerializer
{
    /// <summary>
    /// Creates an instance of <see cref="UserPushNotificationNotificationMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="UserPushNotificationNotificationMessage"/> from. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationNotificationMessage GetUserPushNotificationNotificationMessage( this JsonElement element )
        => new UserPushNotificationNotificationMessage( element );


    /// <inheritdoc cref="GetUserPushNotificationNotificationMessage(JsonElement)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationNotificationMessage GetUserPushNotificationNotificationMessage( this JsonElement element, string propertyName )
        => element.GetObject( propertyName, GetUserPushNotificationNotificationMessage );


    /// <summary>
    /// Gets an instance of <see cref="UserPushNotificationNotificationMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <remarks> Returns null if the value is null. </remarks>
    /// <param name="element"> The JSON element to get the <see cref="UserPushNotificationNotificationMessage"/> from. </param>
    /// <param name="propertyName"> The name of the property to get the <see cref="UserPushNotificationNotificationMessage"/> from. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationNotificationMessage TryGetUserPushNotificationNotificationMessage( this JsonElement element, string propertyName )
        => element.TryGetObject( propertyName, GetUserPushNotificationNotificationMessage! );


    /// <summary>
    /// Gets an array of <see cref="UserPushNotificationNotificationMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="UserPushNotificationNotificationMessage"/> from. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationNotificationMessage> GetUserPushNotificationNotificationMessageArray( this JsonElement element )
        => element.GetObjectArray( GetUserPushNotificationNotificationMessage );


    /// <summary>
    /// Gets an array of <see cref="UserPushNotificationNotificationMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="UserPushNotificationNotificationMessage"/> from. </param>
    /// <param name="propertyName"> The name of the property to get the <see cref="UserPushNotificationNotificationMessage"/> from. </param>
    /// <remarks> This method throws if the value is missing or null. </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationNotificationMessage> GetUserPushNotificationNotificationMessageArray( this JsonElement element, string propertyName )
        => element.GetObjectArray( propertyName, GetUserPushNotificationNotificationMessage );


    /// <summary>
    /// Gets an array of <see cref="UserPushNotificationNotificationMessage"/> from a <see cref="JsonElement"/> without validation.
    /// </summary>
    /// <param name="element"> The JSON element to get the <see cref="UserPushNotificationNotificationMessage"/> from. </param>
    /// <param name="propertyName"> The name of the property to get the <see cref="UserPushNotificationNotificationMessage"/> from. </param>
    /// <returns> An array of <see cref="UserPushNotificationNotificationMessage"/> instances or null the actual value is null. </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationNotificationMessage> TryGetUserPushNotificationNotificationMessageArray( this JsonElement element, string propertyName )
        => element.TryGetObjectArray( propertyName, GetUserPushNotificationNotificationMessage );
}


/// <summary>
/// XML readers for UserPushNotificationNotificationMessage. When no prefix is given, "ns" is used,
/// and when no namespace manager is given, one is taken from the element itself, so a caller that
/// registered the IEEE 2030.5 namespace under another prefix must pass both to match its own
/// lookups.
/// </summary>
public static class UserPushNotificationNotificationMessageXmlSerializer
{
    /// <summary>
    /// Builds the message from this element itself rather than from a child element. The same
    /// defaults are applied here as in the overloads below, so direct calls and the callback calls
    /// made through those overloads resolve names the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationNotificationMessage GetUserPushNotificationNotificationMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => new UserPushNotificationNotificationMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );


    /// <summary>
    /// Reads the child named by propertyName and hands it to the element-level reader above. The
    /// name is looked up with the given or defaulted prefix, so the prefix must be mapped to the
    /// right namespace in the manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationNotificationMessage GetUserPushNotificationNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationNotificationMessageFromElement );


    /// <summary>
    /// The Try form of the child reader, meant to tolerate an absent or empty child instead of
    /// requiring one. The value it returns in that case comes from TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationNotificationMessage TryGetUserPushNotificationNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationNotificationMessageFromElement );


    /// <summary>
    /// Reads a list of child elements under propertyName, converting each entry with the
    /// element-level reader so that every item gets the same prefix and namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationNotificationMessage> GetUserPushNotificationNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationNotificationMessageFromElement );


    /// <summary>
    /// The Try form of the list reader, meant to tolerate a missing list. What it returns for an
    /// absent list comes from TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationNotificationMessage> TryGetUserPushNotificationNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationNotificationMessageFromElement );
}


#endregion
