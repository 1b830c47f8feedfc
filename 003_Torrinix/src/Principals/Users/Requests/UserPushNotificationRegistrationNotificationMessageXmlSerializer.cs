using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Collections; using System.Collections.Concurrent; using System; 


namespace Torrinix.Principals.Users.Requests {

/// <summary>
/// An xml serializer for UserPushNotificationRegistrationNotificationMessages.
/// </summary>
public static class UserPushNotificationRegistrationNotificationMessageXmlSerializer
{
/// <summary>
/// Extracts an instance of <see cref="UserPushNotificationRegistrationNotificationMessage"/> contained by the element.
/// </summary>
#region snippet_GetUserPushNotificationRegistrationNotificationMessageFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static UserPushNotificationRegistrationNotificationMessage GetUserPushNotificationRegistrationNotificationMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
=> new UserPushNotificationRegistrationNotificationMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns") );
#endregion
/// <summary>
/// Extracts an instance of <see cref="UserPushNotificationRegistrationNotificationMessage"/> contained by child element <paramref name="propertyName"/>.
/// </summary>
#region snippet_GetUserPushNotificationRegistrationNotificationMessageFromElementWithProperty
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static UserPushNotificationRegistrationNotificationMessage GetUserPushNotificationRegistrationNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
=> xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationNotificationMessageFromElement );
#endregion
/// <summary>
/// Extracts an instance of <see cref="UserPushNotificationRegistrationNotificationMessage"/> contained by child element <paramref name="propertyName"/>.
/// </summary>
#region snippet_TryGetUserPushNotificationRegistrationNotificationMessageFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static UserPushNotificationRegistrationNotificationMessage? TryGetUserPushNotificationRegistrationNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
=> xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationNotificationMessageFromElement );
#endregion
/// <summary>
/// Extracts a read-only list of <see cref="UserPushNotificationRegistrationNotificationMessage"/> contained by child elements <paramref name="propertyName"/>.
/// </summary>
#region snippet_GetUserPushNotificationRegistrationNotificationMessageArrayFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<UserPushNotificationRegistrationNotificationMessage> GetUserPushNotificationRegistrationNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
=> xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationNotificationMessageFromElement ) ;
#endregion
/// <summary>
/// Extracts a read-only list of <see cref="UserPushNotificationRegistrationNotificationMessage"/> contained by child elements <paramref name="propertyName"/>.
/// </summary>
#region snippet_TryGetUserPushNotificationRegistrationNotificationMessageArrayFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<UserPushNotificationRegistrationNotificationMessage>? TryGetUserPushNotificationRegistrationNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
=> xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationNotificationMessageFromElement ) ;
#endregion
}
}
