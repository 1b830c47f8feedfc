namespace Torrinix.Principals.ServicePrincipals.Edges;

using System;
using Torrinix.Graph;
using System.Xml;
using Torrinix.Graph.Edges;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Collections.Generic;

public static class DeviceXmlSerializer
{
    /// <summary>
    /// Interprets an <see cref="XmlElement"/> as a <see cref="Device"/> object.
    /// </summary>
    /// <param name="xmlElement">An XML element to be interpreted as a <see cref="Device"/>.</param>
    /// <param name="defaultPrefix">The XML namespace prefix to use. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">A namespace manager. If not specified, a default namespace manager will be created.</param>
    /// <returns>A <see cref="Device"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Device GetDeviceFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new Device(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Extracts a <see cref="Device"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the <see cref="Device"/>.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract a <see cref="Device"/>. If not specified,
    /// the name will be determined from the type of the object to be extracted.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>A <see cref="Device"/> object from the XML node, or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Device GetDeviceFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<Device>(propertyName ?? nameof(Device), defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceFromElement);

    /// <summary>
    /// Attempts to a <see cref="Device"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the <see cref="Device"/>.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract a <see cref="Device"/>. If not specified,
    /// the name will be determined from the type of the object to be extracted.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>A <see cref="Device"/> object from the XML node, or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Device? TryGetDeviceFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<Device>(propertyName ?? nameof(Device), defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceFromElement);

    /// <summary>
    /// Extracts an array of <see cref="Device"/> objects from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the array elements.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract an array of <see cref="Device"/> objects. If not specified,
    /// the name will be determined from the type of the objects to be extracted.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>An array of <see cref="Device"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device> GetDeviceArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<Device>(propertyName ?? "Array", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceFromElement);

    /// <summary>
    /// Extracts an collection of <see cref="Device"/> objects from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the array elements.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract an array of <see cref="Device"/> objects. This
    /// parameter may not be null.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>An array of <see cref="Device"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device>? TryGetDeviceArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<Device>(propertyName ?? "Array", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceFromElement);
}
