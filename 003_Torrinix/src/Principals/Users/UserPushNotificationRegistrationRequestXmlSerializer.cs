/*
 * Builds UserPushNotificationRegistrationRequest from XML in the IEEE 2030.5 namespace, one at a
 * time or as a read-only list, from the given element or from a named child property. A missing
 * prefix becomes "ns", and a missing namespace manager is built from the element with the "ns"
 * prefix and the 2030.5 URN. The property-based overloads pass the element-only overload to the
 * shared XmlElement helpers as the converter for each matched element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users;

public static class UserPushNotificationRegistrationRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequest GetUserPushNotificationRegistrationRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // This check runs before DefaultNamespaceManager reads the element, so a null input fails
        // with this message.
        Guard.IsNotNull(xmlElement, "The XML element is required.");
        // Defaults are resolved before construction, so the internal constructor does not see a
        // null prefix or an omitted manager.
        return new UserPushNotificationRegistrationRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Resolves the defaults once and hands them, together with the element-only overload, to
    /// GetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequest GetUserPushNotificationRegistrationRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequest TryGetUserPushNotificationRegistrationRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationRequestFromElement);

    /// <summary>
    /// The helper is given the element-only overload to convert what it finds under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationRequest> GetUserPushNotificationRegistrationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationRequestFromElement);

    /// <summary>
    /// Takes the same arguments as the overload above but calls TryGetObjectArrayFromElement
    /// instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationRequest> TryGetUserPushNotificationRegistrationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationRequestFromElement);
}
