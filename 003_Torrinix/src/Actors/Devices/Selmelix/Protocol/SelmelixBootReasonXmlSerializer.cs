/*
 * Adds extension methods that read SelmelixBootReason values from an XmlElement, either from child
 * elements or from attributes, and either as one value or as a list, each forwarding to a generic
 * string-enum reader with the enum type fixed. Every named lookup takes a prefix and an
 * XmlNamespaceManager. A null prefix becomes "ns", but the manager is passed on unchanged with no
 * fallback, so callers must always supply one.
 */
using Torrinix.Common.TimeSeries;
using Torrinix.Text;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol
{
    public static class SelmelixBootReasonXmlSerializer
    {
        /// <summary>
        /// Parses the text of this element itself, so no prefix or namespace manager is involved.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixBootReason GetSelmelixBootReasonFromElement(this XmlElement element) =>
            element.GetStringEnumFromElement<SelmelixBootReason>();

        /// <summary>
        /// Looks up the child element named propertyName under defaultPrefix. When the prefix is
        /// null, the lookup uses "ns", which nsmgr must then be able to resolve.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixBootReason GetSelmelixBootReasonFromElement(this XmlElement element, string propertyName,
                                                             string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetStringEnumFromElement<SelmelixBootReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Same child-element lookup as above with a nullable result; which inputs give null is
        /// decided by TryGetStringEnumFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixBootReason? TryGetSelmelixBootReasonFromElement(this XmlElement element, string propertyName,
                                                                string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetStringEnumFromElement<SelmelixBootReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Reads a list of boot reasons from the child elements named propertyName, using the same
        /// prefix defaulting.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixBootReason> GetSelmelixBootReasonArrayFromElement(this XmlElement element, string propertyName,
                                                                                       string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetStringEnumArrayFromElement<SelmelixBootReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// This Try list variant still declares a list type that is not nullable, so the signature
        /// gives callers no null case.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixBootReason> TryGetSelmelixBootReasonArrayFromElement(this XmlElement element, string propertyName,
                                                                                          string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetStringEnumArrayFromElement<SelmelixBootReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Reads the value from an attribute of this element rather than from a child element, with
        /// a null prefix again becoming "ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixBootReason GetSelmelixBootReasonFromAttribute(this XmlElement element, string propertyName,
                                                             string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetStringEnumFromAttribute<SelmelixBootReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Nullable single value read from an attribute; the null cases come from
        /// TryGetStringEnumFromAttribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixBootReason? TryGetSelmelixBootReasonFromAttribute(this XmlElement element, string propertyName,
                                                                string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetStringEnumFromAttribute<SelmelixBootReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Reads a list of boot reasons from the attribute named propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixBootReason> GetSelmelixBootReasonArrayFromAttribute(this XmlElement element, string propertyName,
                                                                                       string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetStringEnumArrayFromAttribute<SelmelixBootReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Try variant of the attribute list reader; like the element version, it declares a list
        /// type that is not nullable.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixBootReason> TryGetSelmelixBootReasonArrayFromAttribute(this XmlElement element, string propertyName,
                                                                                          string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetStringEnumArrayFromAttribute<SelmelixBootReason>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
