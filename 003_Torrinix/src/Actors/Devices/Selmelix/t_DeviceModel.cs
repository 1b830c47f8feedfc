/*
 * Reads DeviceModel enum values that are stored as strings, from JSON values and from XML elements
 * or attributes. Each method forwards to the matching generic string-enum helper, so the file
 * holds no parsing logic of its own. The XML forms fill in "ns" for a null prefix and pass the
 * required namespace manager through untouched.
 */
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// JSON readers: the no-name overloads take the enum from the element passed in, and the others
    /// first look up propertyName. Try forms return null-capable results, and Array forms return
    /// read-only lists.
    /// </summary>
    public static class DeviceModelJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceModel GetDeviceModel(this System.Text.Json.JsonElement element)
        {
            return element.GetStringEnum<DeviceModel>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceModel GetDeviceModel(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetStringEnum<DeviceModel>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceModel? TryGetDeviceModel(this System.Text.Json.JsonElement element, string propertyName)
        {
            // The nullable return is the only difference from the property-name GetDeviceModel;
            // the conditions for null are set by TryGetStringEnum.
            return element.TryGetStringEnum<DeviceModel>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceModel> GetDeviceModelArray(this System.Text.Json.JsonElement element)
        {
            // Reads the element passed in as the list itself, without a property lookup.
            return element.GetStringEnumArray<DeviceModel>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceModel> GetDeviceModelArray(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetStringEnumArray<DeviceModel>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceModel>? TryGetDeviceModelArray(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.TryGetStringEnumArray<DeviceModel>(propertyName);
        }
    }

    /// <summary>
    /// XML readers for DeviceModel, matching the ChargingTargetType XML readers overload for
    /// overload: element and attribute lookups, each in single, Try and list forms.
    /// </summary>
    public static class DeviceModelXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceModel GetDeviceModelFromElement(this System.Xml.XmlElement element)
        {
            // No prefix or manager is taken here because no child name is looked up; the helper
            // reads from the given element.
            return element.GetStringEnumFromElement<DeviceModel>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceModel GetDeviceModelFromElement(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            // Example: GetDeviceModelFromElement(e, "model", null, m) asks the helper for "model"
            // with prefix "ns" and manager m; a non-null prefix is used as given.
            return element.GetStringEnumFromElement<DeviceModel>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceModel? TryGetDeviceModelFromElement(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumFromElement<DeviceModel>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceModel> GetDeviceModelArrayFromElement(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            // List form with the same "ns" fallback; which children count as items is decided by
            // GetStringEnumArrayFromElement.
            return element.GetStringEnumArrayFromElement<DeviceModel>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceModel>? TryGetDeviceModelArrayFromElement(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumArrayFromElement<DeviceModel>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceModel GetDeviceModelFromAttribute(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            // Attribute form: propertyName is passed to the attribute-based helper rather than the
            // element-based one, and the prefix still falls back to "ns".
            return element.GetStringEnumFromAttribute<DeviceModel>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceModel? TryGetDeviceModelFromAttribute(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumFromAttribute<DeviceModel>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceModel> GetDeviceModelArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.GetStringEnumArrayFromAttribute<DeviceModel>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceModel>? TryGetDeviceModelArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            // Nullable list form of the attribute reader. As in every XML method here that takes a
            // manager, nsmgr is forwarded without a fallback.
            return element.TryGetStringEnumArrayFromAttribute<DeviceModel>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }
    }
}
