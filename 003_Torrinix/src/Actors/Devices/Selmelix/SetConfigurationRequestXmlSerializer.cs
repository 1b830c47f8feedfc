using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using static System.Threading.Tasks.Task;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Static extension methods that read SetConfigurationRequest values from XML elements. Every
/// overload fills a missing prefix with "ns" and a missing namespace manager with the element's
/// DefaultNamespaceManager. The prefix chosen here is then dropped by the request's XML
/// constructor, which always looks up "components" with an empty prefix, so only the namespace
/// manager affects the result. The single-element reader is handed as a delegate to the generic
/// GetObject, TryGetObject and array helpers, and the Try variants are declared nullable for when
/// nothing is found.
/// </summary>
public static class SetConfigurationRequestXmlSerializer
{
    /// <summary>
    /// Gets an implementation of <see cref="ISetConfigurationRequest"/> from the provided element. The resulting type is of type <seealso cref="SetConfigurationRequest"/>.
    /// </summary>
    /// <param name="xmlElement">The element to pull the data from.</param>
    /// <param name="defaultPrefix">The prefix associated with the namespace defined by the namespace manager. If not specified, assumes "ns".</param>
    /// <param name="nsmgr">The XML namespace to use. If not present, uses the default namespace and name space manager for IEEE 2030.5.</param>
    /// <returns>An instance of <see cref="ISetConfigurationRequest"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationRequest GetSetConfigurationRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Gets the <see cref="SetConfigurationRequest"/> with the specified name from the provided element.
    /// </summary>
    /// <param name="xmlElement">The element to pull the data from.</param>
    /// <param name="propertyName">The name of the property we are extracting.</param>
    /// <param name="defaultPrefix">The default namespace to use if the namespace manager doesn't specify a particular name space. If not specified, assumes "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use when extracting the element. If not provided, uses the default namespace definition for IEEE 2030.5 objects.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationRequest GetSetConfigurationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationRequestFromElement);

    /// <summary>
    /// Attempts to get an instance of <see cref="SetConfigurationRequest"/> from the provided element based on the provided property name.
    /// </summary>
    /// <param name="xmlElement">The element to pull the data from.</param>
    /// <param name="propertyName">The name of the property to pull.</param>
    /// <param name="defaultPrefix">The default prefix to use when resolving the name space. If not specified, assumes "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use when extracting the element. If not provided, uses the default namespace definition for IEEE 2030.5 objects.</param>
    /// <returns>An instance of <see cref="SetConfigurationRequest"/> containing the found element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationRequest? TryGetSetConfigurationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationRequestFromElement);

    /// <summary>
    /// Gets an <see cref="IReadOnlyList{SetConfigurationRequest}"/> that contains the elements found within the properyt declared as a specific node tyupe of elements.
    /// </summary>
    /// <inheritdoc cref="GetSetConfigurationRequestFromElement(XmlElement, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetConfigurationRequest> GetSetConfigurationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationRequestFromElement);

    /// <summary>
    /// Gets an <see cref="IReadOnlyList{SetConfigurationRequest}"/> that contains the elements found within the properyt declared as a specific node tyupe of elements.
    /// </summary>
    /// <inheritdoc cref="TryGetSetConfigurationRequestFromElement(XmlElement, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetConfigurationRequest>? TryGetSetConfigurationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationRequestFromElement);
}
