/*
 * Builds RemoveHesAppInstallationRequestMessage records from XML elements, which parallels the
 * JSON reader but adds namespace handling. Each method replaces a missing prefix with "ns" and a
 * missing namespace manager with one built for "ns" and the IEEE 2030.5 namespace. It then either
 * calls the record's internal XML constructor directly, or has a Torrinix lookup helper find a
 * named child or a list and feed each match back into the element-level reader.
 */
#pragma warning disable 1591

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;
    using global::Torrinix;
    using global::Torrinix.Messaging;

    public static class RemoveHesAppInstallationRequestMessageXmlSerializer
    {
        /// <summary>
        /// Example: called with neither optional argument, the constructor gets prefix "ns" and a
        /// manager built for "ns" and urn:ieee:std:2030.5:ns. A caller-supplied manager is still
        /// paired with prefix "ns" unless a prefix is given too.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesAppInstallationRequestMessage GetRemoveHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new RemoveHesAppInstallationRequestMessage(xmlElement, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Defaults are resolved here once, before the lookup. The static lambda forwards its
        /// second and third arguments as prefix and manager to the element-level reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesAppInstallationRequestMessage GetRemoveHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                static (x,y,z) => x.GetRemoveHesAppInstallationRequestMessageFromElement(y, z)
            );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesAppInstallationRequestMessage TryGetRemoveHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                static (x,y,z) => x.GetRemoveHesAppInstallationRequestMessageFromElement(y, z)
            );

        /// <summary>
        /// Array form: the helper receives a single resolved prefix and manager for the whole list
        /// rather than one per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesAppInstallationRequestMessage> GetRemoveHesAppInstallationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                static (x,y,z) => x.GetRemoveHesAppInstallationRequestMessageFromElement(y, z)
            );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesAppInstallationRequestMessage> TryGetRemoveHesAppInstallationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                static (x,y,z) => x.GetRemoveHesAppInstallationRequestMessageFromElement(y, z)
            );

    }
}
#pragma warning restore 1591
