using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.HomeEnergyMonitor;

/// <summary>
/// An overly complicated serializer/deserializer for the HomeEnergyMonitorConfiguration
/// </summary>
public static class HomeEnergyMonitorConfigurationXmlSerializer
{
    /// <summary>
    /// Converts an XmlElement object to a  object.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorConfiguration GetHomeEnergyMonitorConfigurationFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // When no prefix is given, "ns" is used both as the prefix passed on and as the prefix for
        // the namespace manager built here, so the two always agree. A caller-supplied nsmgr is
        // used as is and must already map the prefix in use.
        return new HomeEnergyMonitorConfiguration(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"));
    }

    /// <summary>
    /// Converts an XmlElement object to a  object.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
            /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorConfiguration GetHomeEnergyMonitorConfigurationFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The single-element overload is passed as the per-item reader, so the named child is read
        // with the same prefix and namespace manager as its parent.
        return xmlElement.GetObjectFromElement<HomeEnergyMonitorConfiguration>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), HomeEnergyMonitorConfigurationXmlSerializer.GetHomeEnergyMonitorConfigurationFromElement);
    }

    /// <summary>
    /// Converts an XmlElement object to a  object.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorConfiguration? TryGetHomeEnergyMonitorConfigurationFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Same defaults as the non-Try overload. The result is nullable, so callers must handle a
        // null configuration.
        return xmlElement.TryGetObjectFromElement<HomeEnergyMonitorConfiguration>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), HomeEnergyMonitorConfigurationXmlSerializer.GetHomeEnergyMonitorConfigurationFromElement);
    }

    /// <summary>
    /// Converts an XmlElement array to a  IReadOnlyList of HomeEnergyMonitorConfiguration objects.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<HomeEnergyMonitorConfiguration> GetHomeEnergyMonitorConfigurationArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The namespace manager is resolved once here and shared by every element in the list, not
        // rebuilt per item.
        return xmlElement.GetObjectArrayFromElement<HomeEnergyMonitorConfiguration>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), HomeEnergyMonitorConfigurationXmlSerializer.GetHomeEnergyMonitorConfigurationFromElement);
    }

    /// <summary>
    /// Converts an XmlElement array to a  IReadOnlyList of HomeEnergyMonitorConfiguration objects.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<HomeEnergyMonitorConfiguration>? TryGetHomeEnergyMonitorConfigurationArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Nullable counterpart of the array reader. A null result must be kept apart from an empty
        // list by callers.
        return xmlElement.TryGetObjectArrayFromElement<HomeEnergyMonitorConfiguration>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), HomeEnergyMonitorConfigurationXmlSerializer.GetHomeEnergyMonitorConfigurationFromElement);
    }

}
