using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Vertices;

namespace Torrinix.Actors;

/// <summary>
/// This type reads VirtualActorDefinition instances. When no prefix or namespace manager is given,
/// each overload falls back to the "ns" prefix bound to the "urn:ieee:std:2030.5:ns" namespace,
/// which matches the XmlType namespace on VirtualActor.
/// </summary>
public static class VirtualActorDefinitionXmlSerializer
{
    /// <summary>
    ///     Gets a VirtualActorDefinition from the XmlElement.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML Namespace Manager.</param>
    /// <returns>The requested value. This will throw an exception if the value isn't found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActorDefinition GetVirtualActorDefinitionFromElement(this XmlElement xmlElement
        , string? defaultPrefix = null
        , XmlNamespaceManager? nsmgr = null)
        => new(xmlElement
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    ///     Gets a VirtualActorDefinition for the given property name.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML Namespace Manager.</param>
    /// <returns>The requested value. This will throw if the value isn't found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActorDefinition? GetVirtualActorDefinitionFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetVirtualActorDefinitionFromElement);

    /// <summary>
    ///     Tries to get a VirtualActorDefinition element from the XmlElement.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML Namespace Manager.</param>
    /// <returns>The requested value, or default if it isn't found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActorDefinition? TryGetVirtualActorDefinitionFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetVirtualActorDefinitionFromElement);

    /// <summary>
    ///     Gets a collection of VirtualActorDefinition.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML Namespace Manager.</param>
    /// <returns>The requested value. This will throw if the value isn't found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActorDefinition> GetVirtualActorDefinitionArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetVirtualActorDefinitionFromElement);

    /// <summary>
    ///     Tries to get a collection of VirtualActorDefinition.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML Namespace Manager.</param>
    /// <returns>The requested value, or null if it isn't found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActorDefinition>? TryGetVirtualActorDefinitionArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetVirtualActorDefinitionFromElement);
}
