using System.Collections.Generic;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix;
namespace Torrinix.Actors.Sites.Residential;

#region Serializers

#region XmlSerializer
/// <summary>
/// XML serialization and deserialization extensions for the
/// ResidentialSite class.
/// </summary>
public static class ResidentialSiteXmlSerializer
{
    /// <summary>
    /// Creates an object from an XML Element.
    /// </summary>
    /// <param name="xmlElement">An XML element.</param>
    /// <param name="defaultPrefix">(optional) A default namespace prefix. If not specified, "ns" will be used</param>
    /// <param name="nsmgr">(Optional) The XML namespace manager. If not
    /// specified an attempt will be made to infer this from the XmlElement itself</param>
    /// <returns>A Torrinix.Actors.Sites.Residential.ResidentialSite.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSite GetResidentialSiteFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new ResidentialSite(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// Gets an object from an XMLElement.
    /// </summary>
    /// <param name="xmlElement">An XML element.</param>
    /// <param name="propertyName">The property name of the XML element to be deserialized.</param>
    /// <param name="defaultPrefix">(optional) A default namespace prefix. If not specified, "ns" will be used</param>
    /// <param name="nsmgr">(Optional) The XML namespace manager. If not
    /// specified an attempt will be made to infer this from the XmlElement itself</param>
    /// <returns>A Torrinix.Actors.Sites.Residential.ResidentialSite.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSite GetResidentialSiteFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResidentialSiteFromElement);
    /// <summary>
    /// Gets an object from an XMLElement.
    /// </summary>
    /// <param name="xmlElement">An XML element.</param>
    /// <param name="propertyName">The property name of the XML element to be deserialized.</param>
    /// <param name="defaultPrefix">(optional) A default namespace prefix. If not specified, "ns" will be used</param>
    /// <param name="nsmgr">(Optional) The XML namespace manager. If not
    /// specified an attempt will be made to infer this from the XmlElement itself</param>
    /// <returns>A Torrinix.Actors.Sites.Residential.ResidentialSite if found, null otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSite? TryGetResidentialSiteFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResidentialSiteFromElement);
    /// <summary>
    /// Gets an array of objects from an XMLElement.
    /// </summary>
    /// <param name="xmlElement">An XML element.</param>
    /// <param name="propertyName">The property name of the XML element to be deserialized.</param>
    /// <param name="defaultPrefix">(optional) A default namespace prefix. If not specified, "ns" will be used</param>
    /// <param name="nsmgr">(Optional) The XML namespace manager. If not
    /// specified an attempt will be made to infer this from the XmlElement itself</param>
    /// <returns>An array of Torrinix.Actors.Sites.Residential.ResidentialSite.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSite> GetResidentialSiteArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResidentialSiteFromElement);
    /// <summary>
    /// Gets an array of objects from an XMLElement.
    /// </summary>
    /// <param name="xmlElement">An XML element.</param>
    /// <param name="propertyName">The property name of the XML element to be deserialized.</param>
    /// <param name="defaultPrefix">(optional) A default namespace prefix. If not specified, "ns" will be used</param>
    /// <param name="nsmgr">(Optional) The XML namespace manager. If not
    /// specified an attempt will be made to infer this from the XmlElement itself</param>
    /// <returns>An array of Torrinix.Actors.Sites.Residential.ResidentialSite if found, null otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSite>? TryGetResidentialSiteArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResidentialSiteFromElement);
}
#endregion
#endregion
