/*
 * Reads Subsystem enum values from XmlElement nodes, from child elements or from attributes, by
 * forwarding to the generic string-enum helpers with Subsystem as the type argument. Apart from
 * the parameterless element reader, every method requires a propertyName, prefix and namespace
 * manager; none of these parameters is optional. A null prefix becomes "ns", but the namespace
 * manager is passed on exactly as given. No default manager is created here, unlike in the
 * SetVariableData XML readers, so callers need a manager that binds the prefix they use. The Try
 * forms have nullable return types.
 */
namespace Torrinix.Actors.Devices.Selmelix 
{
    using System.Collections.Frozen;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;
    using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
    public static class SubsystemXmlSerializer
    {
        /// <summary>
        /// Reads this element's own content as the value, so it takes no name, prefix or manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Subsystem GetSubsystemFromElement(this XmlElement element) => element.GetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Subsystem>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Subsystem GetSubsystemFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Subsystem? TryGetSubsystemFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Subsystem> GetSubsystemArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Subsystem>? TryGetSubsystemArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName, defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// The attribute readers go through the FromAttribute helpers instead of the FromElement
        /// ones, with the prefix and manager handled exactly as in the element readers.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Subsystem GetSubsystemFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Subsystem? TryGetSubsystemFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName, defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// As with the element readers, only the Try array form has a nullable list type.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Subsystem> GetSubsystemArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Subsystem>? TryGetSubsystemArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<Torrinix.Actors.Devices.Selmelix.Subsystem>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
