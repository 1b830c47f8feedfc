namespace Torrinix.Actors.Devices.Edges;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Provides extension methods for XML deserialization of <see cref="ServicePrincipal"/> objects.
/// </summary>
public static class ServicePrincipalXmlSerializer
{
    /// <summary>
    /// Deserializes a <see cref="ServicePrincipal"/> from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, a default manager is created.</param>
    /// <returns>The deserialized <see cref="ServicePrincipal"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ServicePrincipal GetServicePrincipalFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => new(xmlElement,
                                                   defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Deserializes a <see cref="ServicePrincipal"/> from a named property within an XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the property.</param>
    /// <param name="propertyName">The name of the child element to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, a default manager is created.</param>
    /// <returns>The deserialized <see cref="ServicePrincipal"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ServicePrincipal GetServicePrincipalFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName,
                                                                              defaultPrefix ?? "ns",
                                                                              nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                              GetServicePrincipalFromElement);

    /// <summary>
    /// Tries to deserialize a <see cref="ServicePrincipal"/> from a named property within an XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the property.</param>
    /// <param name="propertyName">The name of the child element to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, a default manager is created.</param>
    /// <returns>The deserialized <see cref="ServicePrincipal"/> object, or null if the property is not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ServicePrincipal TryGetServicePrincipalFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName,
                                                                                 defaultPrefix ?? "ns",
                                                                                 nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                                 GetServicePrincipalFromElement);

    /// <summary>
    /// Deserializes an array of <see cref="ServicePrincipal"/> objects from a named property within an XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the property.</param>
    /// <param name="propertyName">The name of the child elements to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, a default manager is created.</param>
    /// <returns>A read-only array of deserialized <see cref="ServicePrincipal"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ServicePrincipal> GetServicePrincipalArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
                                                                                   defaultPrefix ?? "ns",
                                                                                   nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                                   GetServicePrincipalFromElement);

    /// <summary>
    /// Tries to deserialize an array of <see cref="ServicePrincipal"/> objects from a named property within an XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the property.</param>
    /// <param name="propertyName">The name of the child elements to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, a default manager is created.</param>
    /// <returns>A read-only array of deserialized <see cref="ServicePrincipal"/> objects, or null if the property is not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ServicePrincipal> TryGetServicePrincipalArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                                                      defaultPrefix ?? "ns",
                                                                                      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                                      GetServicePrincipalFromElement);
}
