using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Class HesApplicationVersionDependantXmlSerializer.
/// </summary>
public static class HesApplicationVersionDependantXmlSerializer
{
    /// <summary>
    /// The default namespace prefix.
    /// </summary>
    private const string DefaultPrefix = "ns";
    /// <summary>
    /// The default XML namespace.
    /// </summary>
    private const string DefaultNamespace = "urn:ieee:std:2030.5:ns";

    /// <summary>
    /// Creates a <see cref="HesApplicationVersionDependant" /> record from an xml element.
    /// </summary>
    /// <param name="xmlElement">A DOM element belonging to an XmlDocument (where an <see cref="XmlNamespaceManager" /> is declared, if passed-in as an argument or not)</param>
    /// <param name="defaultPrefix">The namespace prefix that's associated to <see cref="ReaderOptions.Namespace" /> as default value, namely, the alias of the default namespace prefix as defined by your family of XML-based messages.</param>
    /// <param name="nsmgr">The XML namespace manager linking the namespace prefixes used in a document, as defined in an XmlDocument, to this application's XML namespaces, in particular the XML namespace reserved for, through, the <paramref name="defaultPrefix" /> argument (when the latter is <c>null</c> or empty).</param>
    /// <returns>A HesApplicationVersionDependant instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersionDependant GetHesApplicationVersionDependantFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace));

    /// <summary>
    /// Gets the <see cref="HesApplicationVersionDependant" /> from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>HesApplicationVersionDependant.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersionDependant GetHesApplicationVersionDependantFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetHesApplicationVersionDependantFromElement);

    /// <summary>
    /// Gets the <see cref="HesApplicationVersionDependant" /> from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>HesApplicationVersionDependant.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersionDependant? TryGetHesApplicationVersionDependantFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetHesApplicationVersionDependantFromElement);

    /// <summary>
    /// Gets the HesApplicationVersionDependant array from the specified XML element or an empty array if not found.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The nsmgr.</param>
    /// <returns>IReadOnlyList&lt;HesApplicationVersionDependant&gt;.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersionDependant> GetHesApplicationVersionDependantArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetHesApplicationVersionDependantFromElement);

    /// <summary>
    /// Gets the HesApplicationVersionDependant array from the specified XML element or <c>null</c> if not found.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The nsmgr.</param>
    /// <returns>IReadOnlyList&lt;HesApplicationVersionDependant&gt;.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersionDependant>? TryGetHesApplicationVersionDependantArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetHesApplicationVersionDependantFromElement);
}
