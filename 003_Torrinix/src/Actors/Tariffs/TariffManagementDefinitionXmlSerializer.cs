/*
 * Adds XmlElement extension methods that decode TariffManagementDefinition values from XML. They
 * read one element, a named child, or an array, each in a required and an optional form. When the
 * caller gives no prefix or namespace manager, each method falls back to the prefix "ns" bound to
 * the IEEE 2030.5 namespace. The named-child and array methods pass the element overload as the
 * allocator to the shared lookup helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs;

public static class TariffManagementDefinitionXmlSerializer
{
    /// <summary>
    /// Decodes xmlElement itself. If both optional arguments are left null, a new namespace manager
    /// is built through DefaultNamespaceManager on every call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffManagementDefinition GetTariffManagementDefinitionFromElement( 
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
      => new TariffManagementDefinition(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
           
    /// <summary>
    /// Finds the child named propertyName and decodes it through the overload above. Both defaults
    /// are resolved once, before the helper runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffManagementDefinition GetTariffManagementDefinitionFromElement( 
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns", 
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetTariffManagementDefinitionFromElement);

    /// <summary>
    /// Same lookup through TryGetObjectFromElement, whose result is typed nullable for a child that
    /// is not there.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffManagementDefinition? TryGetTariffManagementDefinitionFromElement( 
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectFromElement<TariffManagementDefinition>(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns", 
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetTariffManagementDefinitionFromElement);

    /// <summary>
    /// Array form: one prefix and one manager serve the whole list, and every item goes through the
    /// same allocator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffManagementDefinition> GetTariffManagementDefinitionArrayFromElement( 
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns", 
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetTariffManagementDefinitionFromElement);

    /// <summary>
    /// Optional array form; like the other Try methods, its result is typed nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffManagementDefinition>? TryGetTariffManagementDefinitionArrayFromElement( 
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectArrayFromElement<TariffManagementDefinition>(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns", 
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetTariffManagementDefinitionFromElement);
}
