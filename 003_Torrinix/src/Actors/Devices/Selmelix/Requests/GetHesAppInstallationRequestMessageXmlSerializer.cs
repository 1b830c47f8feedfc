/*
 * Extension methods on XmlElement that rebuild GetHesAppInstallationRequestMessage values,
 * mirroring the notification XML serializer. Each method turns a null prefix into "ns" and a null
 * namespace manager into one made by DefaultNamespaceManager for "ns" and the message namespace
 * URN. The element-only method calls the internal XML constructor. The rest hand it to the generic
 * FromElement helpers as the factory for the named child or its items.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;

    public static class GetHesAppInstallationRequestMessageXmlSerializer
    {
        /// <summary>
        /// The defaults are computed again in every method, so each entry point works without the
        /// caller preparing a manager. A prefix passed on its own is kept, while the defaulted
        /// manager still targets "ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationRequestMessage GetGetHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new GetHesAppInstallationRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationRequestMessage? GetGetHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement<GetHesAppInstallationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetHesAppInstallationRequestMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationRequestMessage? TryGetGetHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement<GetHesAppInstallationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetHesAppInstallationRequestMessageFromElement);

        /// <summary>
        /// Both array getters are declared to return a nullable list of nullable items, so callers
        /// have to allow for null at both levels.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetHesAppInstallationRequestMessage?>? GetGetHesAppInstallationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement<GetHesAppInstallationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetHesAppInstallationRequestMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetHesAppInstallationRequestMessage?>? TryGetGetHesAppInstallationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement<GetHesAppInstallationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetHesAppInstallationRequestMessageFromElement);
    }
}
