/*
 * Reads values of the HesAccessStates enum out of XML, as single values or lists, from either a
 * child element or an attribute of a given XmlElement. Each method is a one-line extension that
 * forwards to a generic string-enum reader with HesAccessStates as the type argument. The parsing
 * rules live in those generic helpers; this class only fixes the enum type and the default
 * namespace prefix.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Configurations
{
    /// <summary>
    /// The class holds no state, so its methods can be called in any order.
    /// </summary>
    public static class HesAccessStatesXmlSerializer
    {
        /// <summary>
        /// This is the only overload without a property name, prefix or namespace manager, and it
        /// passes just the element to the generic reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesAccessStates GetHesAccessStatesFromElement(this XmlElement element) => element.GetStringEnumFromElement<HesAccessStates>();

        /// <summary>
        /// A null defaultPrefix becomes "ns" before forwarding, so callers may pass null; every
        /// overload below makes the same substitution.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesAccessStates GetHesAccessStatesFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<HesAccessStates>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Unlike the overload above, this returns a nullable HesAccessStates, so the result type
        /// can carry no value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesAccessStates? TryGetHesAccessStatesFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<HesAccessStates>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// The list comes back as IReadOnlyList, so callers cannot add to it through this type.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesAccessStates> GetHesAccessStatesArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<HesAccessStates>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesAccessStates> TryGetHesAccessStatesArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<HesAccessStates>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// These four mirror the element readers in shape but forward to the attribute-based
        /// generic helpers instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesAccessStates GetHesAccessStatesFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<HesAccessStates>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesAccessStates? TryGetHesAccessStatesFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<HesAccessStates>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesAccessStates> GetHesAccessStatesArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<HesAccessStates>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesAccessStates> TryGetHesAccessStatesArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<HesAccessStates>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
