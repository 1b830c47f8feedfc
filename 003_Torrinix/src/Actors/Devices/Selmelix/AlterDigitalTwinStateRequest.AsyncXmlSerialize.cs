/*
 * Extension methods that build AlterDigitalTwinStateRequest values from XML: one element, a named
 * child, or repeated children. Each one settles a prefix and a namespace manager first, then calls
 * the type's internal XML constructor, either directly or through a shared helper. When the caller
 * gives neither, the prefix "ns" and a manager binding "ns" to urn:ieee:std:2030.5:ns are used.
 * The settled values go to the helper, so the item factory receives them and does not fall back to
 * its own defaults.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;
public static class AlterDigitalTwinStateRequestXmlSerializer
{
    /// <summary>
    /// The default manager binds only "ns", so a caller who passes another prefix must also pass a
    /// manager that binds it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlterDigitalTwinStateRequest GetAlterDigitalTwinStateRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// The method group resolves to the overload without propertyName, which acts as the
    /// per-element factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlterDigitalTwinStateRequest? GetAlterDigitalTwinStateRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlterDigitalTwinStateRequest? TryGetAlterDigitalTwinStateRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateRequestFromElement);

    /// <summary>
    /// Even this non-Try array reader is declared to return a nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlterDigitalTwinStateRequest>? GetAlterDigitalTwinStateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateRequestFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlterDigitalTwinStateRequest>? TryGetAlterDigitalTwinStateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateRequestFromElement);
}
