/*
 * Provides JSON and XML reader extensions for SelmelixDeviceTelemetryView. The empty partial
 * record here adds nothing; the record's constructors and fields are declared in another part.
 * Both reader classes follow one pattern: a direct reader builds the record from an element, and
 * overloads for a named property, an optional property and arrays pass that direct reader to
 * shared helpers. The XML readers also supply the prefix "ns" and a namespace manager when the
 * caller gives none.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    public sealed partial record SelmelixDeviceTelemetryView { }

    /// <summary>
    /// JSON readers for SelmelixDeviceTelemetryView. Each overload hands its element to the
    /// record's JsonElement constructor, so the parsing rules live in the record.
    /// </summary>
    public static class SelmelixDeviceTelemetryViewJsonSerializer
    {
        /// <summary>
        /// Direct reader; every other JSON overload in this class reaches the record through this
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceTelemetryView GetSelmelixDeviceTelemetryView(this JsonElement element)
            => new SelmelixDeviceTelemetryView(element);

        /// <summary>
        /// Passes GetSelmelixDeviceTelemetryView to GetObject as the reader for the value under
        /// propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceTelemetryView GetSelmelixDeviceTelemetryView(this JsonElement element, string propertyName)
            => JsonElementExtensions.GetObject<SelmelixDeviceTelemetryView>(element, propertyName, GetSelmelixDeviceTelemetryView);

        /// <summary>
        /// Nullable variant; the result comes from TryGetObject instead of GetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceTelemetryView? TryGetSelmelixDeviceTelemetryView(this JsonElement element, string propertyName)
            => JsonElementExtensions.TryGetObject<SelmelixDeviceTelemetryView>(element, propertyName, GetSelmelixDeviceTelemetryView);

        /// <summary>
        /// Reads the element as an array, applying GetSelmelixDeviceTelemetryView to each item, and
        /// casts the helper's result to IReadOnlyList.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDeviceTelemetryView> GetSelmelixDeviceTelemetryViewArray(this JsonElement element)
            => (IReadOnlyList<SelmelixDeviceTelemetryView>)JsonElementExtensions.GetObjectArray<SelmelixDeviceTelemetryView>(element, GetSelmelixDeviceTelemetryView);

        /// <summary>
        /// Same as the array reader above, but starts from the property named propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDeviceTelemetryView> GetSelmelixDeviceTelemetryViewArray(this JsonElement element, string propertyName)
            => (IReadOnlyList<SelmelixDeviceTelemetryView>)JsonElementExtensions.GetObjectArray<SelmelixDeviceTelemetryView>(element, propertyName, GetSelmelixDeviceTelemetryView);

        /// <summary>
        /// Nullable array variant built on TryGetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDeviceTelemetryView>? TryGetSelmelixDeviceTelemetryViewArray(this JsonElement element, string propertyName)
            => (IReadOnlyList<SelmelixDeviceTelemetryView>?)JsonElementExtensions.TryGetObjectArray<SelmelixDeviceTelemetryView>(element, propertyName, GetSelmelixDeviceTelemetryView);
    }

    /// <summary>
    /// XML readers for SelmelixDeviceTelemetryView, bound to the IEEE 2030.5 namespace under the
    /// prefix "ns".
    /// </summary>
    public static class SelmelixDeviceTelemetryViewXmlSerializer
    {
        /// <summary>
        /// Used only when a caller passes null for the prefix or the namespace manager.
        /// </summary>
        private const string DefaultPrefix = "ns";
        private const string DefaultNamespace = "urn:ieee:std:2030.5:ns";

        /// <summary>
        /// With no optional arguments, the element is read using prefix "ns" and a manager from
        /// DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"). A caller-supplied
        /// prefix does not change the manager built here, which always binds "ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceTelemetryView GetSelmelixDeviceTelemetryViewFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new SelmelixDeviceTelemetryView(
                xmlElement,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, DefaultPrefix, DefaultNamespace));

        /// <summary>
        /// Resolves the defaults once, then hands GetSelmelixDeviceTelemetryViewFromElement to
        /// GetObjectFromElement as the reader for the named child.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceTelemetryView GetSelmelixDeviceTelemetryViewFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => XmlElementExtensions.GetObjectFromElement<SelmelixDeviceTelemetryView>(
                xmlElement,
                propertyName,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, DefaultPrefix, DefaultNamespace),
                GetSelmelixDeviceTelemetryViewFromElement);

        /// <summary>
        /// Nullable variant of the named-child reader, built on TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceTelemetryView? TryGetSelmelixDeviceTelemetryViewFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => XmlElementExtensions.TryGetObjectFromElement<SelmelixDeviceTelemetryView>(
                xmlElement,
                propertyName,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, DefaultPrefix, DefaultNamespace),
                GetSelmelixDeviceTelemetryViewFromElement);

        /// <summary>
        /// Array variant: each item under propertyName is read with
        /// GetSelmelixDeviceTelemetryViewFromElement, and the result is cast to IReadOnlyList.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDeviceTelemetryView> GetSelmelixDeviceTelemetryViewArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => (IReadOnlyList<SelmelixDeviceTelemetryView>)XmlElementExtensions.GetObjectArrayFromElement<SelmelixDeviceTelemetryView>(
                xmlElement,
                propertyName,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, DefaultPrefix, DefaultNamespace),
                GetSelmelixDeviceTelemetryViewFromElement);

        /// <summary>
        /// Nullable array variant built on TryGetObjectArrayFromElement, with the same default
        /// prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDeviceTelemetryView>? TryGetSelmelixDeviceTelemetryViewArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => (IReadOnlyList<SelmelixDeviceTelemetryView>?)XmlElementExtensions.TryGetObjectArrayFromElement<SelmelixDeviceTelemetryView>(
                xmlElement,
                propertyName,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, DefaultPrefix, DefaultNamespace),
                GetSelmelixDeviceTelemetryViewFromElement);
    }
}
