/*
 * Extension methods that read DeviceTariffDefinition objects and arrays out of XML elements. Each
 * method replaces a missing prefix with "ns" and a missing namespace manager with one from
 * DefaultNamespaceManager that binds "ns" to the 2030.5 URN. It then either calls the record's
 * internal XML constructor or hands the first overload to the generic FromElement helpers as the
 * per-element factory.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class DeviceTariffDefinitionXmlSerializer
    {
        /// <summary>
        /// Reads the given element itself as the record, so its name, tariff and utility children
        /// are looked up directly beneath it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceTariffDefinition GetDeviceTariffDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => new DeviceTariffDefinition(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// The two fallbacks are independent. A null prefix becomes "ns" even when a manager is
        /// passed, and a default manager is still built for "ns" when only a custom prefix is
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceTariffDefinition GetDeviceTariffDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.GetObjectFromElement<DeviceTariffDefinition>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceTariffDefinitionFromElement);

        /// <summary>
        /// Try forms declare nullable results, unlike the Get forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceTariffDefinition? TryGetDeviceTariffDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.TryGetObjectFromElement<DeviceTariffDefinition>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceTariffDefinitionFromElement);

        /// <summary>
        /// Array readers use the same factory for each item, so every item goes through the
        /// constructor's required readers for name and utility.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceTariffDefinition> GetDeviceTariffDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.GetObjectArrayFromElement<DeviceTariffDefinition>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceTariffDefinitionFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceTariffDefinition>? TryGetDeviceTariffDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.TryGetObjectArrayFromElement<DeviceTariffDefinition>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceTariffDefinitionFromElement);
    }
}
