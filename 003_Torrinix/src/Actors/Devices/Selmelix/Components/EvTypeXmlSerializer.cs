/*
 * Extension methods that read EvType values from XML. A value can come from an element's own
 * content, a named child element or a named attribute, singly or as lists. Each call delegates to
 * the string-enum helpers in XmlElementExtensions or XmlAttributeExtensions. Every overload that
 * takes a property name replaces a null prefix with "ns". The namespace manager is required and is
 * never defaulted here, unlike in the request readers.
 */
using System.Text.Json;
using System.Xml;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components
{
    public static class EvTypeXmlSerializer
    {
        /// <summary>
        /// Converts this element's own value, so it needs no prefix or manager. It is the only
        /// overload without the "ns" default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static EvType GetEvTypeFromElement(this XmlElement element)
        {
            return System.Xml.Serialization.XmlElementExtensions.GetStringEnumFromElement<EvType>(element);
        }

        /// <summary>
        /// Reads the child named propertyName. The caller's manager must map the resolved prefix,
        /// for example "ns" when defaultPrefix is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static EvType GetEvTypeFromElement(this XmlElement element, string propertyName,
            string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return System.Xml.Serialization.XmlElementExtensions.GetStringEnumFromElement<global::Torrinix.Actors.Devices.Selmelix.Components.EvType>
                (element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Nullable counterpart: the declared return type allows null, so callers must check it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static EvType? TryGetEvTypeFromElement(this XmlElement element, string propertyName,
            string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return System.Xml.Serialization.XmlElementExtensions.TryGetStringEnumFromElement<global::Torrinix.Actors.Devices.Selmelix.Components.EvType>
                (element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Returns a list of values read under propertyName, using the same prefix rule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Components.EvType> GetEvTypeArrayFromElement(this XmlElement element,
            string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return System.Xml.Serialization.XmlElementExtensions.GetStringEnumArrayFromElement<global::Torrinix.Actors.Devices.Selmelix.Components.EvType>
                (element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Nullable list form of the child-element reader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Components.EvType>? TryGetEvTypeArrayFromElement
            (this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return System.Xml.Serialization.XmlElementExtensions.TryGetStringEnumArrayFromElement<global::Torrinix.Actors.Devices.Selmelix.Components.EvType>
                (element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Reads the value from an attribute named propertyName on this element rather than from a
        /// child element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static EvType GetEvTypeFromAttribute(this XmlElement element, string propertyName,
            string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return System.Xml.Serialization.XmlAttributeExtensions.GetStringEnumFromAttribute<global::Torrinix.Actors.Devices.Selmelix.Components.EvType>
                (element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Nullable form of the attribute reader above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Devices.Selmelix.Components.EvType? TryGetEvTypeFromAttribute(this XmlElement element, string propertyName,
            string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return System.Xml.Serialization.XmlAttributeExtensions.TryGetStringEnumFromAttribute<global::Torrinix.Actors.Devices.Selmelix.Components.EvType>
                (element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// List form of the attribute reader; how the attribute text becomes several values is left
        /// to GetStringEnumArrayFromAttribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Components.EvType> GetEvTypeArrayFromAttribute(this XmlElement element,
            string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return System.Xml.Serialization.XmlAttributeExtensions.GetStringEnumArrayFromAttribute<global::Torrinix.Actors.Devices.Selmelix.Components.EvType>
                (element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Nullable list form of the attribute reader, with the same "ns" fallback.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Components.EvType>? TryGetEvTypeArrayFromAttribute
            (this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return System.Xml.Serialization.XmlAttributeExtensions.TryGetStringEnumArrayFromAttribute<global::Torrinix.Actors.Devices.Selmelix.Components.EvType>
                (element, propertyName, defaultPrefix ?? "ns", nsmgr);
        }
    }
}
