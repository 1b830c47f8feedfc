/*
 * Reads TriggerSourceType values from XML, from either child elements or attributes, singly or as
 * lists, in required and Try forms. Each method passes the work to the generic string-enum helper
 * of the same shape and substitutes "ns" only when defaultPrefix is null. A null nsmgr reaches
 * those helpers as null, so what it means is decided inside them.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

#nullable enable
namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// XML helpers for TriggerSourceType. Unlike the SelmelixDevice helpers, nsmgr is passed through
    /// unchanged, with no fallback manager built here.
    /// </summary>
    public static class TriggerSourceTypeXmlSerializer
    {
        /// <summary>
        /// Reads this element itself with no name lookup, which is why it takes no prefix or
        /// manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TriggerSourceType GetTriggerSourceTypeFromElement(this XmlElement element)
         => element.GetStringEnumFromElement<TriggerSourceType>();

        /// <summary>
        /// defaultPrefix and nsmgr have no default values here, so callers must pass both, even if
        /// only as null, unlike the SelmelixDevice XML helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TriggerSourceType GetTriggerSourceTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
         => element.GetStringEnumFromElement<TriggerSourceType>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TriggerSourceType? TryGetTriggerSourceTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
         => element.TryGetStringEnumFromElement<TriggerSourceType>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerSourceType> GetTriggerSourceTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
         => element.GetStringEnumArrayFromElement<TriggerSourceType>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerSourceType> TryGetTriggerSourceTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
         => element.TryGetStringEnumArrayFromElement<TriggerSourceType>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// The attribute forms mirror the element forms above but look up propertyName among the
        /// element's attributes.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TriggerSourceType GetTriggerSourceTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
         => element.GetStringEnumFromAttribute<TriggerSourceType>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TriggerSourceType? TryGetTriggerSourceTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
         => element.TryGetStringEnumFromAttribute<TriggerSourceType>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// How a single attribute yields several enum values is left to
        /// GetStringEnumArrayFromAttribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerSourceType> GetTriggerSourceTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
         => element.GetStringEnumArrayFromAttribute<TriggerSourceType>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Declared non-nullable under #nullable enable, so unlike
        /// TryGetTriggerSourceTypeFromAttribute its result is annotated as never null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerSourceType> TryGetTriggerSourceTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
         => element.TryGetStringEnumArrayFromAttribute<TriggerSourceType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
#nullable restore
