/*
 * Reads GetUserProfileNotificationMessage objects from XML through extension methods on
 * XmlElement. Every overload falls back to the prefix "ns" and a namespace manager built for "ns"
 * and the 2030.5 namespace when those arguments are null. The overloads that take a property name
 * pass the overload below to shared helpers as the per-element factory. Every path therefore ends
 * in the message's XML constructor.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Provides extension methods for XML serialization of <see cref="GetUserProfileNotificationMessage"/> objects.
/// </summary>
public static class GetUserProfileNotificationMessageXmlSerializer
{
    /// <summary>
    /// Builds the message from the element itself. A caller-supplied prefix does not change the
    /// default manager, which still binds "ns", so pass a matching manager with a custom prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileNotificationMessage GetGetUserProfileNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Reads the named child with the overload above. The Try variant that follows returns a
    /// nullable result instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileNotificationMessage GetGetUserProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUserProfileNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUserProfileNotificationMessage? TryGetGetUserProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUserProfileNotificationMessageFromElement);

    /// <summary>
    /// Converts each item under the named property with the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUserProfileNotificationMessage> GetGetUserProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUserProfileNotificationMessageFromElement);
    /// <summary>
    /// Nullable counterpart of the list reader above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUserProfileNotificationMessage>? TryGetGetUserProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUserProfileNotificationMessageFromElement);
}
