/*
 * Adds XmlElement extension methods that build HomeEnergyMonitor objects from XML, with the same
 * defaults as the definition serializer. The prefix defaults to "ns", and when no manager is
 * given, DefaultNamespaceManager builds one that binds "ns" to the 2030.5 namespace. The
 * single-element overload calls a HomeEnergyMonitor constructor that takes the element, prefix and
 * manager. The property and array overloads pass that overload as the converter to the generic
 * element helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.HomeEnergyMonitor
{
    public static class HomeEnergyMonitorXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HomeEnergyMonitor GetHomeEnergyMonitorFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
            => new HomeEnergyMonitor(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HomeEnergyMonitor GetHomeEnergyMonitorFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
            xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), HomeEnergyMonitorXmlSerializer.GetHomeEnergyMonitorFromElement);

        /// <summary>
        /// The Get and TryGet forms differ only in which generic helper they call, so handling of a
        /// missing child belongs to GetObjectFromElement or TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HomeEnergyMonitor TryGetHomeEnergyMonitorFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), HomeEnergyMonitorXmlSerializer.GetHomeEnergyMonitorFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HomeEnergyMonitor> GetHomeEnergyMonitorArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), HomeEnergyMonitorXmlSerializer.GetHomeEnergyMonitorFromElement);

        /// <summary>
        /// The array forms return an IReadOnlyList and apply the converter to each matched child,
        /// with the same prefix and manager defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HomeEnergyMonitor> TryGetHomeEnergyMonitorArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), HomeEnergyMonitorXmlSerializer.GetHomeEnergyMonitorFromElement);
    }
}
