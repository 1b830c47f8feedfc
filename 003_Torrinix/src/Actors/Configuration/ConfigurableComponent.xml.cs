/*
 * Extension methods on XmlElement that build ConfigurableComponent through its internal XML
 * constructor, one at a time or as lists, from the element itself or from a named child. Every
 * method fills in missing arguments the same way: a null prefix becomes "ns", and a null namespace
 * manager is replaced by one from DefaultNamespaceManager that binds "ns" to
 * urn:ieee:std:2030.5:ns. The named-child and array forms hand the element-level overload at the
 * top to the generic helpers as the per-element factory.
 */
#nullable enable
namespace Torrinix.Actors.Configuration;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class ConfigurableComponentXmlSerializer
{
    /// <summary>
    /// Example: called with only the element, the record is built with prefix "ns" and a manager
    /// that maps "ns" to urn:ieee:std:2030.5:ns.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponent GetConfigurableComponentFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponent GetConfigurableComponentFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetConfigurableComponentFromElement);

    /// <summary>
    /// Nullable result for an optional child; it resolves the prefix and manager before calling the
    /// helper, as the other forms do.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponent? TryGetConfigurableComponentFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetConfigurableComponentFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponent> GetConfigurableComponentArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetConfigurableComponentFromElement);

    /// <summary>
    /// Nullable list for an optional array, using the same defaults and factory as the non-Try
    /// array form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponent>? TryGetConfigurableComponentArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetConfigurableComponentFromElement);
}
