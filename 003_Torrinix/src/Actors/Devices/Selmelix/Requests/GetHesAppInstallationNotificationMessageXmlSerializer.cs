/*
 * Extension methods on XmlElement that rebuild GetHesAppInstallationNotificationMessage values
 * from XML. Every method fills missing arguments the same way: a null prefix becomes "ns", and a
 * null namespace manager is made by DefaultNamespaceManager with "ns" and the message namespace
 * URN. The element-only method calls the internal XML constructor. The others pass it as the
 * factory to the generic FromElement helpers, which find the child named by propertyName or its
 * items.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;

    public static class GetHesAppInstallationNotificationMessageXmlSerializer
    {
        /// <summary>
        /// The two defaults are independent. A prefix supplied by the caller is kept even when the
        /// manager is defaulted, and that default manager is still built for "ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationNotificationMessage GetGetHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new GetHesAppInstallationNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Unlike its JSON counterpart, this non-Try getter is declared to return a nullable
        /// message. Both array getters are likewise declared with a nullable list and nullable
        /// items.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationNotificationMessage? GetGetHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement<GetHesAppInstallationNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetHesAppInstallationNotificationMessageFromElement);

        /// <summary>
        /// The method group binds to the element-only overload, because the overload taking
        /// propertyName has an extra required parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationNotificationMessage? TryGetGetHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement<GetHesAppInstallationNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetHesAppInstallationNotificationMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetHesAppInstallationNotificationMessage?>? GetGetHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement<GetHesAppInstallationNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetHesAppInstallationNotificationMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetHesAppInstallationNotificationMessage?>? TryGetGetHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement<GetHesAppInstallationNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetHesAppInstallationNotificationMessageFromElement);
    }
}
