/*
 * Extension methods on XmlElement that mirror the JSON helpers for ConfigurationRequest. Each
 * method fills in defaults before it does any work: "ns" for a missing prefix, and the element's
 * DefaultNamespaceManager when no manager is passed. So a caller with nothing but an element still
 * gets a prefix and manager that match each other. The single-element overload calls the record's
 * internal XML constructor. The other overloads pass that overload as the factory to a generic
 * lookup helper.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Requests;

public static class ConfigurationRequestXmlSerializer
{
    /// <summary>
    /// Builds the request from the given element itself, which is the one the name child is read
    /// from.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationRequest GetConfigurationRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new ConfigurationRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Finds the child named propertyName and builds the request from it, using the same prefix and
    /// manager as the lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationRequest GetConfigurationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConfigurationRequestFromElement);

    /// <summary>
    /// Like the overload above, but the result is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationRequest? TryGetConfigurationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConfigurationRequestFromElement);

    /// <summary>
    /// Builds one request for each matching child element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurationRequest> GetConfigurationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConfigurationRequestFromElement);

    /// <summary>
    /// Nullable-result form of the array lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurationRequest>? TryGetConfigurationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConfigurationRequestFromElement);
}
