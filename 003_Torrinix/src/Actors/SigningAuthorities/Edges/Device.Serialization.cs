/*
 * Provides extension methods that build Device edges from JSON and XML elements, in single,
 * named-property and array forms. Every JSON method goes through GetDevice, and every XML method
 * goes through GetDeviceFromElement; these call Device's JsonElement and XmlElement constructors.
 * The property and array forms hand those methods to shared helpers as per-item factories. When
 * the caller passes no prefix or namespace manager, the XML methods fill in "ns" and a manager for
 * urn:ieee:std:2030.5:ns.
 */
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.SigningAuthorities.Edges
{
    /// <summary>
    /// GetDevice is the single entry to the Device JSON constructor, so a change to parsing belongs
    /// in that constructor rather than here.
    /// </summary>
    public static class DeviceJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Device GetDevice(this JsonElement element) => new(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Device GetDevice(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetDevice);

        /// <summary>
        /// The Try variants declare nullable results, while the Get variants promise a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Device? TryGetDevice(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetDevice);

        /// <summary>
        /// The array overload without a property name applies GetDevice to the element itself; the
        /// overload with a property name first selects that property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element) => element.GetObjectArray(GetDevice);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetDevice);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Device>? TryGetDeviceArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetDevice);
    }

    public static class DeviceXmlSerializer
    {
        /// <summary>
        /// The prefix and manager defaults are applied once here. The methods below repeat the same
        /// defaults before calling the helpers, which then pass the resolved values back to this
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Device GetDeviceFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// GetDeviceFromElement is passed as the per-element factory, so every XML path ends in the
        /// Device XML constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Device GetDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Device? TryGetDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Device> GetDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceFromElement);

        /// <summary>
        /// This is the array form of the nullable Try variant; it takes the same defaults and the
        /// same per-element factory as the methods above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Device>? TryGetDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceFromElement);
    }
}
