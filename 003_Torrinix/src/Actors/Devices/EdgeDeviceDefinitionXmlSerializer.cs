using Torrinix.Graph;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices;

/// <summary>Provides XML serialization methods for EdgeDeviceDefinition objects.</summary>
public static class EdgeDeviceDefinitionXmlSerializer
{
    /// <summary>Converts an XML element to its EdgeDeviceDefinition representation.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeDeviceDefinition GetEdgeDeviceDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>Converts an XML element to its EdgeDeviceDefinition representation from the named XML element</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeDeviceDefinition GetEdgeDeviceDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeDeviceDefinitionFromElement);

    /// <summary>
    /// Tries to convert an XML element to its EdgeDeviceDefinition representation from the XML element of the named XML element
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeDeviceDefinition? TryGetEdgeDeviceDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeDeviceDefinitionFromElement);

    /// <summary>
    /// Converts an XML element to an array of EdgeDeviceDefinition representations from the named XML child element
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeDeviceDefinition> GetEdgeDeviceDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeDeviceDefinitionFromElement);

    /// <summary>
    /// Converts an XML element to an array of EdgeDeviceDefinition representations from the named XML child element
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeDeviceDefinition>? TryGetEdgeDeviceDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeDeviceDefinitionFromElement);
}
