using Torrinix.Actors.Devices.Selmelix;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using static System.Threading.Tasks.Task;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Static extension methods that read FirmwareDefinition values out of XML elements. Every overload
/// fills a missing prefix with "ns" and a missing namespace manager with the element's
/// DefaultNamespaceManager, so callers that pass neither resolve names in the IEEE 2030.5
/// namespace. The single-element reader is handed as a delegate to the generic GetObject,
/// TryGetObject and array helpers, so a change to how one FirmwareDefinition is built reaches every
/// overload in this class. The Try variants return null rather than an object when the helper they
/// call finds nothing, and the array variants return a read-only list built by calling the same
/// reader on each child.
/// </summary>
public static class FirmwareDefinitionXmlSerializer
{
    /// <summary>
    /// Gets an implementation of <see cref="IFirmwareDefinition"/> from the provided element. The resulting type is of type <seealso cref="FirmwareDefinition"/>.
    /// </summary>
    /// <param name="xmlElement">The element to pull the data from.</param>
    /// <param name="defaultPrefix">The prefix associated with the namespace defined by the namespace manager. If not specified, assumes "ns".</param>
    /// <param name="nsmgr">The XML namespace to use. If not present, uses the default namespace and name space manager for IEEE 2030.5.</param>
    /// <returns>An instance of <see cref="IFirmwareDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareDefinition GetFirmwareDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Gets the <see cref="FirmwareDefinition"/> with the specified name from the provided element.
    /// </summary>
    /// <param name="xmlElement">The element to pull the data from.</param>
    /// <param name="propertyName">The name of the property we are extracting.</param>
    /// <param name="defaultPrefix">The default namespace to use if the namespace manager doesn't specify a particular name space. If not specified, assumes "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use when extracting the element. If not provided, uses the default namespace definition for IEEE 2030.5 objects.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareDefinition GetFirmwareDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareDefinitionFromElement);

    /// <summary>
    /// Attempts to get an instance of <see cref="FirmwareDefinition"/> from the provided element based on the provided property name.
    /// </summary>
    /// <param name="xmlElement">The element to pull the data from.</param>
    /// <param name="propertyName">The name of the property to pull.</param>
    /// <param name="defaultPrefix">The default prefix to use when resolving the name space. If not specified, assumes "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use when extracting the element. If not provided, uses the default namespace definition for IEEE 2030.5 objects.</param>
    /// <returns>An instance of <see cref="FirmwareDefinition"/> containing the found element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareDefinition? TryGetFirmwareDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareDefinitionFromElement);

    /// <summary>
    /// Gets an <see cref="IReadOnlyList{FirmwareDefinition}"/> that contains the elements found within the properyt declared as a specific node tyupe of elements.
    /// </summary>
    /// <inheritdoc cref="GetFirmwareDefinitionFromElement(XmlElement, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareDefinition> GetFirmwareDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareDefinitionFromElement);

    /// <summary>
    /// Gets an <see cref="IReadOnlyList{FirmwareDefinition}"/> that contains the elements found within the properyt declared as a specific node tyupe of elements.
    /// </summary>
    /// <inheritdoc cref="TryGetFirmwareDefinitionFromElement(XmlElement, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareDefinition>? TryGetFirmwareDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareDefinitionFromElement);
}
