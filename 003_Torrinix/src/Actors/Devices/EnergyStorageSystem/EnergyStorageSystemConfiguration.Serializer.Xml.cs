using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.EnergyStorageSystem;

/// <summary>
/// An overly complicated serializer/deserializer for the EnergyStorageSystemConfiguration
/// </summary>
public static class EnergyStorageSystemConfigurationXmlSerializer
{
    /// <summary>
    /// Converts an XmlElement object to a  object.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyStorageSystemConfiguration GetEnergyStorageSystemConfigurationFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // When no prefix is given, "ns" is used both as the prefix passed to the constructor and
        // for the default namespace manager, so they agree. A supplied nsmgr must already map
        // whatever prefix is used.
        return new EnergyStorageSystemConfiguration(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"));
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
    public static EnergyStorageSystemConfiguration GetEnergyStorageSystemConfigurationFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The prefixless overload is passed as the item reader. The already resolved prefix and
        // manager are handed on to it, so the defaults apply once.
        return xmlElement.GetObjectFromElement<EnergyStorageSystemConfiguration>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), EnergyStorageSystemConfigurationXmlSerializer.GetEnergyStorageSystemConfigurationFromElement);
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
    public static EnergyStorageSystemConfiguration? TryGetEnergyStorageSystemConfigurationFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The nullable result means the named element may be absent. Callers must check for null.
        return xmlElement.TryGetObjectFromElement<EnergyStorageSystemConfiguration>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), EnergyStorageSystemConfigurationXmlSerializer.GetEnergyStorageSystemConfigurationFromElement);
    }

    /// <summary>
    /// Converts an XmlElement array to a  IReadOnlyList of EnergyStorageSystemConfiguration objects.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<EnergyStorageSystemConfiguration> GetEnergyStorageSystemConfigurationArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // One namespace manager is shared by all items in the list.
        return xmlElement.GetObjectArrayFromElement<EnergyStorageSystemConfiguration>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), EnergyStorageSystemConfigurationXmlSerializer.GetEnergyStorageSystemConfigurationFromElement);
    }

    /// <summary>
    /// Converts an XmlElement array to a  IReadOnlyList of EnergyStorageSystemConfiguration objects.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<EnergyStorageSystemConfiguration>? TryGetEnergyStorageSystemConfigurationArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Nullable list variant. Callers must tell a null result apart from an empty list.
        return xmlElement.TryGetObjectArrayFromElement<EnergyStorageSystemConfiguration>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), EnergyStorageSystemConfigurationXmlSerializer.GetEnergyStorageSystemConfigurationFromElement);
    }

}
