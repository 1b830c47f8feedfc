/*
 * Reads XFactor enum values from already-parsed JSON and XML elements by passing each call on to
 * the shared generic enum helpers, with XFactor as the type argument. The JSON methods take an
 * element and, optionally, a property name. The XML methods also take a namespace prefix and a
 * namespace manager, and can read from child elements or from attributes. Get methods return a
 * value or a list, while Try methods have nullable return types. No state is kept between calls.
 */
using Torrinix.Graph;
using System.Text.Json;
using static Torrinix.Text.Json.JsonElementExtensions;
using System.Xml.Serialization;
using static System.Xml.Serialization.XmlElementExtensions;
using static System.Xml.Serialization.XmlAttributeExtensions;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
namespace Torrinix.Actors.Devices.Selmelix.Controls
{
    #region JSON Deserialization Extension Methods

    /// <summary>
    /// These extension methods provide deserialization to a(n) `XFactor` typed instance from a `System.Text.Json.JsonElement` which is pre-decoded from a JSON response string.
    /// </summary>
    public static class XFactorJsonSerializer
    {
        /// <summary>
        /// Parses the element itself as the enum, with no property lookup, for callers that have
        /// already moved to the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static XFactor GetXFactor(this JsonElement element) => element.GetEnum<XFactor>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static XFactor GetXFactor(this JsonElement element, string propertyName) => element.GetEnum<XFactor>(propertyName);

        /// <summary>
        /// Unlike GetXFactor, the result type is nullable, so callers must handle a null result
        /// from TryGetEnum.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static XFactor? TryGetXFactor(this JsonElement element,  string propertyName) => element.TryGetEnum<XFactor>(propertyName);

        /// <summary>
        /// Treats the element itself as the array and turns each item into an XFactor value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<XFactor> GetXFactorArray(this JsonElement element) => element.GetEnumArray<XFactor>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<XFactor> GetXFactorArray(this JsonElement element, string propertyName) => element.GetEnumArray<XFactor>(propertyName);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<XFactor>? TryGetXFactorArray(this JsonElement element,  string propertyName) => element.TryGetEnumArray<XFactor>(propertyName);
    }

    #endregion

    #region XML Deserialization Extension Methods

    /// <summary>
    /// These extension methods provide deserialization to a(n) `XFactor` typed instance from a `System.Xml.XmlElement`.
    /// </summary>
    public static class XFactorXmlSerializer
    {
        /// <summary>
        /// Reads the element's own content, so no property name, prefix or namespace manager is
        /// needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static XFactor GetXFactorFromElement(this XmlElement element) => element.GetEnumFromElement<XFactor>();

        /// <summary>
        /// A null defaultPrefix falls back to "ns", but nsmgr is passed on unchanged. Unlike
        /// ControlCallbackXmlSerializer, no default namespace manager is built here, so the caller
        /// supplies the manager that resolves the prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static XFactor GetXFactorFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetEnumFromElement<XFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static XFactor? TryGetXFactorFromElement(this XmlElement element,  string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetEnumFromElement<XFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Collects the matching child elements into a read-only list of XFactor values.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<XFactor> GetXFactorArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetEnumArrayFromElement<XFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<XFactor>? TryGetXFactorArrayFromElement(this XmlElement element,  string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetEnumArrayFromElement<XFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// The attribute variants look up propertyName as an attribute of element rather than as a
        /// child element, with the same "ns" prefix fallback.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static XFactor GetXFactorFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetEnumFromAttribute<XFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static XFactor? TryGetXFactorFromAttribute(this XmlElement element,  string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetEnumFromAttribute<XFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<XFactor> GetXFactorArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetEnumArrayFromAttribute<XFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Nullable list result, like the other Try methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<XFactor>? TryGetXFactorArrayFromAttribute(this XmlElement element,  string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetEnumArrayFromAttribute<XFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    #endregion
}
