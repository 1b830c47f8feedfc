using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Contains convenience operations for reading a <see cref="ParameterExpression"/>
/// from an <see cref="XmlElement"/>, either at root or when present in another.
/// </summary>
public static class ParameterExpressionXmlSerializer
{
    /// <summary>
    /// Deserializes the <see cref="ParameterExpression"/> graph from the specified Xml element.
    /// </summary>
    /// <param name="xmlElement">XML element to be read.</param>
    /// <param name="defaultPrefix">
    /// Optional. The default namespace prefix for the current scope. Default is "ns", which matches default for the generated graph serializer implementation.
    /// </param>
    /// <param name="nsmgr">
    /// Optional. The XML namespace manager.
    /// </param>
    /// <returns>The de-serialized graph object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ParameterExpression GetParameterExpressionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Deserializes the <see cref="ParameterExpression"/> graph from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the property.</param>
    /// <param name="propertyName">The property to read, if present.</param>
    /// <param name="defaultPrefix">
    /// Optional. The default namespace prefix for the current scope. Default is "ns", which matches default for the generated graph serializer implementation.
    /// </param>
    /// <param name="nsmgr">
    /// Optional. The XML namespace manager.
    /// </param>
    /// <returns>The de-serialized graph object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ParameterExpression GetParameterExpressionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetParameterExpressionFromElement);

    /// <summary>
    /// Deserializes an optional <see cref="ParameterExpression"/> graph from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the property.</param>
    /// <param name="propertyName">The property to read, if present.</param>
    /// <param name="defaultPrefix">
    /// Optional. The default namespace prefix for the current scope. Default is "ns", which matches default for the generated graph serializer implementation.
    /// </param>
    /// <param name="nsmgr">
    /// Optional. The XML namespace manager.
    /// </param>
    /// <returns>The de-serialized graph object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ParameterExpression? TryGetParameterExpressionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetParameterExpressionFromElement);

    /// <summary>
    /// Deserializes an array of <see cref="ParameterExpression"/> graphs from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the property.</param>
    /// <param name="propertyName">The XML element name of the array of objects.</param>
    /// <param name="defaultPrefix">
    /// Optional. The default namespace prefix for the current scope. Default is "ns", which matches default for the generated graph serializer implementation.
    /// </param>
    /// <param name="nsmgr">
    /// Optional. The XML namespace manager.
    /// </param>
    /// <returns>The de-serialized array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ParameterExpression> GetParameterExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetParameterExpressionFromElement);

    /// <summary>
    /// Deserializes an optional array of <see cref="ParameterExpression"/> graphs from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the property.</param>
    /// <param name="propertyName">The XML element name of the array of objects.</param>
    /// <param name="defaultPrefix">
    /// Optional. The default namespace prefix for the current scope. Default is "ns", which matches default for the generated graph serializer implementation.
    /// </param>
    /// <param name="nsmgr">
    /// Optional. The XML namespace manager.
    /// </param>
    /// <returns>The de-serialized array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ParameterExpression>? TryGetParameterExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetParameterExpressionFromElement);
}
