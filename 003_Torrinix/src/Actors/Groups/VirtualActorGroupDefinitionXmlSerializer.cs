using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups;

/// <summary>
///     XML serialization extensions for VirtualActorGroupDefinition objects.
/// </summary>
public static class VirtualActorGroupDefinitionXmlSerializer
{
    /// <summary>
    ///     Gets a VirtualActorGroupDefinition object from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <returns>A VirtualActorGroupDefinition object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActorGroupDefinition GetVirtualActorGroupDefinitionFromElement(this XmlElement xmlElement,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => new VirtualActorGroupDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    ///     Gets a VirtualActorGroupDefinition object from an XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A VirtualActorGroupDefinition object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActorGroupDefinition GetVirtualActorGroupDefinitionFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetVirtualActorGroupDefinitionFromElement);

    /// <summary>
    ///     Gets a nullable VirtualActorGroupDefinition object from an XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A nullable VirtualActorGroupDefinition object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActorGroupDefinition TryGetVirtualActorGroupDefinitionFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetVirtualActorGroupDefinitionFromElement);

    /// <summary>
    ///     Gets an array of VirtualActorGroupDefinition objects from an XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A list of VirtualActorGroupDefinition objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActorGroupDefinition> GetVirtualActorGroupDefinitionArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetVirtualActorGroupDefinitionFromElement);

    /// <summary>
    ///     Gets an array of nullable VirtualActorGroupDefinition objects from an XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A list of VirtualActorGroupDefinition objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActorGroupDefinition> TryGetVirtualActorGroupDefinitionArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetVirtualActorGroupDefinitionFromElement);
}
