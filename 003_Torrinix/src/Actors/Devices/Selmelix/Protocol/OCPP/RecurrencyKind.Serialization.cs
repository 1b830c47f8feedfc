/*
 * Reads RecurrencyKind values from JSON elements and from XML elements or attributes, singly or as
 * lists, by passing the enum type to generic string-enum helpers. The JSON class and the XML class
 * follow the same pattern. Overloads without a property name read the element itself, and
 * overloads with one read a named child. Try variants of the single-value readers return a
 * nullable value. Every XML overload that takes a prefix replaces a null defaultPrefix with ns but
 * passes nsmgr on as given, so unlike the object serializers nothing here builds a namespace
 * manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    /// <summary>
    /// JSON readers: each one is a one-line call to a GetStringEnum or TryGetStringEnum helper with
    /// RecurrencyKind as the type argument.
    /// </summary>
    public static class RecurrencyKindJsonSerializer
    {
        /// <summary>
        /// Converts the element it is called on, with no property lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind GetRecurrencyKind(this System.Text.Json.JsonElement element) => element.GetStringEnum<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>();

        /// <summary>
        /// Looks up propertyName on element and converts that child.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind GetRecurrencyKind(this System.Text.Json.JsonElement element, string propertyName) => element.GetStringEnum<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName);

        /// <summary>
        /// The nullable return lets a caller see that no value was produced; TryGetStringEnum sets
        /// the conditions for that.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind? TryGetRecurrencyKind(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetStringEnum<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName);

        /// <summary>
        /// Takes the list from element itself, with no property lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind> GetRecurrencyKindArray(this System.Text.Json.JsonElement element) => element.GetStringEnumArray<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind> GetRecurrencyKindArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetStringEnumArray<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind> TryGetRecurrencyKindArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetStringEnumArray<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName);
    }

    /// <summary>
    /// XML readers, split into FromElement and FromAttribute groups that share the same parameters
    /// and the same defaulting of the prefix.
    /// </summary>
    public static class RecurrencyKindXmlSerializer
    {
        /// <summary>
        /// This is the only XML overload without a property name, prefix or manager; it converts
        /// the element it is called on.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind GetRecurrencyKindFromElement(this System.Xml.XmlElement element) => element.GetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>();

        /// <summary>
        /// A null defaultPrefix becomes ns, while a null nsmgr is forwarded unchanged, so how it is
        /// handled is left to GetStringEnumFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind GetRecurrencyKindFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind? TryGetRecurrencyKindFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// List form of the element reader, with the same prefix default and the same untouched
        /// nsmgr.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind> GetRecurrencyKindArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind> TryGetRecurrencyKindArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Attribute variants mirror the element variants, but call the FromAttribute helpers
        /// instead of the FromElement ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind GetRecurrencyKindFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Nullable single-value attribute reader; when it yields null is decided by
        /// TryGetStringEnumFromAttribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind? TryGetRecurrencyKindFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// List form of the attribute reader, with the same ns default for a null prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind> GetRecurrencyKindArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Try form of the attribute list reader, with the prefix and manager handled as in every
        /// other XML overload here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind> TryGetRecurrencyKindArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RecurrencyKind>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
