/*
 * Reads ChargingTargetType enum values stored as strings, from JSON and from XML elements or
 * attributes. Every method is a one-line pass-through to a generic string-enum helper, in plain,
 * Try (nullable) and list forms. The XML methods replace a null prefix with "ns". Unlike the
 * SelmelixResetResponse readers, they take the namespace manager as a required argument and pass
 * it on as given, so callers must supply one. Rules such as how text is matched to enum members
 * live in the helpers.
 */
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// JSON side: overloads without propertyName read the element passed in, and those with it look
    /// up propertyName first.
    /// </summary>
    public static class ChargingTargetTypeJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingTargetType GetChargingTargetType(this System.Text.Json.JsonElement element)
        {
            return element.GetStringEnum<ChargingTargetType>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingTargetType GetChargingTargetType(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetStringEnum<ChargingTargetType>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingTargetType? TryGetChargingTargetType(this System.Text.Json.JsonElement element, string propertyName)
        {
            // The nullable return sets this apart from GetChargingTargetType with a property name;
            // when it yields null is up to TryGetStringEnum.
            return element.TryGetStringEnum<ChargingTargetType>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingTargetType> GetChargingTargetTypeArray(this System.Text.Json.JsonElement element)
        {
            return element.GetStringEnumArray<ChargingTargetType>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingTargetType> GetChargingTargetTypeArray(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetStringEnumArray<ChargingTargetType>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingTargetType>? TryGetChargingTargetTypeArray(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.TryGetStringEnumArray<ChargingTargetType>(propertyName);
        }
    }

    /// <summary>
    /// XML side, in two groups: the FromElement methods call the element-based helpers and the
    /// FromAttribute methods call the attribute-based ones, each in single, Try and list forms.
    /// </summary>
    public static class ChargingTargetTypeXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingTargetType GetChargingTargetTypeFromElement(this System.Xml.XmlElement element)
        {
            // This is the only XML overload with no prefix or namespace manager. It takes the enum
            // from the given element itself rather than from a named child, so no name lookup is
            // needed.
            return element.GetStringEnumFromElement<ChargingTargetType>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingTargetType GetChargingTargetTypeFromElement(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            // Example: a null defaultPrefix becomes "ns", while "p" is passed through. nsmgr is
            // not defaulted, so whatever manager the caller passes reaches the helper unchanged.
            return element.GetStringEnumFromElement<ChargingTargetType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingTargetType? TryGetChargingTargetTypeFromElement(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumFromElement<ChargingTargetType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingTargetType> GetChargingTargetTypeArrayFromElement(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.GetStringEnumArrayFromElement<ChargingTargetType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingTargetType>? TryGetChargingTargetTypeArrayFromElement(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumArrayFromElement<ChargingTargetType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingTargetType GetChargingTargetTypeFromAttribute(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            // Same prefix rule as the element readers, applied to an attribute named propertyName;
            // whether the prefix takes part in the attribute lookup is decided by
            // GetStringEnumFromAttribute.
            return element.GetStringEnumFromAttribute<ChargingTargetType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingTargetType? TryGetChargingTargetTypeFromAttribute(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumFromAttribute<ChargingTargetType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingTargetType> GetChargingTargetTypeArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            // List from an attribute: how one attribute value becomes several ChargingTargetType
            // values is left to GetStringEnumArrayFromAttribute.
            return element.GetStringEnumArrayFromAttribute<ChargingTargetType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingTargetType>? TryGetChargingTargetTypeArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            // Nullable list form of the attribute reader, with the same "ns" fallback.
            return element.TryGetStringEnumArrayFromAttribute<ChargingTargetType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }
    }
}
