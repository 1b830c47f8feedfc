/*
 * Extension methods that read the Phase enum from XML, as a single value or a list, from either
 * child elements or attributes, by delegating to generic string-enum helpers. Each overload that
 * takes a prefix replaces a null one with "ns". The namespace manager is passed on as given,
 * including null, because no default manager is built here.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class PhaseXmlSerializer
    {
        /// <summary>
        /// Reads the element's own content, with no property name, prefix or manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Phase GetPhaseFromElement(this XmlElement element) => element.GetStringEnumFromElement<Phase>();

        /// <summary>
        /// Unlike the DeviceTariffDefinition readers, prefix and manager have no default values, so
        /// callers must pass them, even as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Phase GetPhaseFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
            => element.GetStringEnumFromElement<Phase>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Try forms return a nullable Phase or list, while Get forms return non-nullable ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Phase? TryGetPhaseFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
            => element.TryGetStringEnumFromElement<Phase>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Phase> GetPhaseArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
            => element.GetStringEnumArrayFromElement<Phase>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Phase>? TryGetPhaseArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
            => element.TryGetStringEnumArrayFromElement<Phase>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Attribute forms mirror the element forms above, calling the FromAttribute helpers with
        /// the same "ns" prefix fallback and the manager unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Phase GetPhaseFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
            => element.GetStringEnumFromAttribute<Phase>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Phase? TryGetPhaseFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
            => element.TryGetStringEnumFromAttribute<Phase>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Phase> GetPhaseArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
            => element.GetStringEnumArrayFromAttribute<Phase>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Phase>? TryGetPhaseArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
            => element.TryGetStringEnumArrayFromAttribute<Phase>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
