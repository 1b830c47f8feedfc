/*
 * Extension readers that pull a SelmelixDataType, or a list of them, out of an XmlElement, either
 * from a child element or from an attribute, each in a required form and a Try form. Every method
 * is a one-line forward to the generic string-enum helper of matching shape, with the type
 * argument fixed to SelmelixDataType and the prefix normalised. Parsing rules and the handling of
 * absent or unparseable values are therefore whatever those generic helpers apply.
 */
using System.Collections.Generic;

using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using System.Xml;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// XML readers for SelmelixDataType values. Every overload except the element-only one substitutes
    /// "ns" when defaultPrefix is null, so callers can pass null and still resolve names against
    /// the prefix bound to "ns" in nsmgr.
    /// </summary>
    public static class SelmelixDataTypeXmlSerializer
    {
        
        /// <summary>
        /// This is the only overload with no name, prefix or namespace manager, so no child name or
        /// prefix takes part in the read; only the element itself is handed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataType GetSelmelixDataTypeFromElement(this XmlElement element)
        {
            return element.GetStringEnumFromElement<SelmelixDataType>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataType GetSelmelixDataTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Passing null and passing "ns" give identical lookups. An empty string is passed
            // through unchanged, because ?? replaces only null.
            return element.GetStringEnumFromElement<SelmelixDataType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataType? TryGetSelmelixDataTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The return type is nullable, so callers must handle null as well as a value, unlike
            // the required form above.
            return element.TryGetStringEnumFromElement<SelmelixDataType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDataType> GetSelmelixDataTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // This is the list form of the child-element reader. It uses the same prefix fallback,
            // so a null prefix still resolves through whatever namespace nsmgr binds to "ns".
            return element.GetStringEnumArrayFromElement<SelmelixDataType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDataType>? TryGetSelmelixDataTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Both a list and null are possible results here, so callers should check for null
            // before reading entries.
            return element.TryGetStringEnumArrayFromElement<SelmelixDataType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataType GetSelmelixDataTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // This is the attribute counterpart of the required reader and forwards to the
            // attribute helper rather than the element helper. The prefix fallback is the same.
            return element.GetStringEnumFromAttribute<SelmelixDataType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataType? TryGetSelmelixDataTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // This is the nullable attribute form. It needs the same nsmgr binding for "ns" when
            // defaultPrefix is null.
            return element.TryGetStringEnumFromAttribute<SelmelixDataType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDataType> GetSelmelixDataTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // This is the list form of the attribute reader, with the same "ns" substitution for a
            // null prefix.
            return element.GetStringEnumArrayFromAttribute<SelmelixDataType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDataType>? TryGetSelmelixDataTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumArrayFromAttribute<SelmelixDataType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }
    }
}
