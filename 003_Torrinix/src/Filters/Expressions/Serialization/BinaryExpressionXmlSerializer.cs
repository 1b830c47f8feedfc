using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

using ExpressionType = System.Linq.Expressions.ExpressionType;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Xml serialization helpers for the <see cref="BinaryExpression"/> and its derived types.
/// </summary>
public static class BinaryExpressionXmlSerializer
{
    /// <summary>
    /// Deserializes a graph of <see cref="BinaryExpression"/> instances, delegating to
    /// any known derivation types, from the specified Xml element.
    /// </summary>
    /// <param name="xmlElement">XML element to be read.</param>
    /// <param name="defaultPrefix">
    /// Optional. The default namespace prefix for the current scope. Default is "ns", which matches default for the generated graph serializer implementation.
    /// </param>
    /// <param name="nsmgr">
    /// Optional. The XML namespace manager. Defaults to the namespace manager for the owning document.
    /// </param>
    /// <returns>The de-serialized graph object.</returns>
    /// <exception cref="JsonException">Deserializing the xml to a strongly typed object was not possible.</exception>
    public static BinaryExpression GetBinaryExpressionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The "nodeType" child element is the discriminator that picks the concrete reader. When
        // no manager is given, it is built from the prefix alone through the single-argument
        // DefaultNamespaceManager, not through the explicit "urn:ieee:std:2030.5:ns" overloads
        // used elsewhere in this file. The prefix therefore has to resolve from the element's own
        // scope.
        switch (xmlElement.GetExpressionTypeFromElement("nodeType", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")))
        {
            // Each branch passes the caller's original nsmgr, which may be null, rather than the
            // manager built for the discriminator read. Each derived reader then applies its own
            // default. Only the prefix is normalised to "ns" before delegating.
            case ExpressionType.AndAlso:
                return xmlElement.GetAndAlsoExpressionFromElement($"{defaultPrefix ?? "ns"}", nsmgr);
            case ExpressionType.Equal:
                return xmlElement.GetEqualExpressionFromElement($"{defaultPrefix ?? "ns"}", nsmgr);
            case ExpressionType.GreaterThan:
                return xmlElement.GetGreaterThanExpressionFromElement($"{defaultPrefix ?? "ns"}", nsmgr);
            case ExpressionType.GreaterThanOrEqual:
                return xmlElement.GetGreaterThanOrEqualExpressionFromElement($"{defaultPrefix ?? "ns"}", nsmgr);
            case ExpressionType.LessThan:
                return xmlElement.GetLessThanExpressionFromElement($"{defaultPrefix ?? "ns"}", nsmgr);
            case ExpressionType.LessThanOrEqual:
                return xmlElement.GetLessThanOrEqualExpressionFromElement($"{defaultPrefix ?? "ns"}", nsmgr);
            case ExpressionType.NotEqual:
                return xmlElement.GetNotEqualExpressionFromElement($"{defaultPrefix ?? "ns"}", nsmgr);
            // AndAlso and OrElse are the only logical combinators accepted here. Every other
            // accepted case is a comparison, so arithmetic node types such as Add fall through to
            // the default branch.
            case ExpressionType.OrElse:
                return xmlElement.GetOrElseExpressionFromElement($"{defaultPrefix ?? "ns"}", nsmgr);
            default:
                // Any node type outside the eight listed cases lands here, and so does one that
                // maps to a valid ExpressionType with no reader in this switch. The discriminator
                // is read a second time to build the message, using the same prefix and manager
                // defaults as the switch, so the reported value matches the one that failed. A
                // JsonException is raised even though the source is XML, so callers catching
                // failures from either format handle a single exception type.
                throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetExpressionTypeFromElement("nodeType", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.");
        }
    }

    /// <summary>
    /// Deserializes a graph of <see cref="BinaryExpression"/> instances, delegating to
    /// any known derivation types, from the specified XML element and element name.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the property.</param>
    /// <param name="propertyName">The property to read, if present.</param>
    /// <param name="defaultPrefix">
    /// Optional. The default namespace prefix for the current scope. Default is "ns", which matches default for the generated graph serializer implementation.
    /// </param>
    /// <param name="nsmgr">
    /// Optional. The XML namespace manager. Defaults to the namespace manager for the owning document.
    /// </param>
    /// <returns>The de-serialized graph object.</returns>
    /// <exception cref="JsonException">Deserializing the xml to a strongly typed object was not possible.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BinaryExpression? GetBinaryExpressionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBinaryExpressionFromElement);

    /// <summary>
    /// Deserializes an optional graph of <see cref="BinaryExpression"/> instances, delegating to
    /// any known derivation types, from the specified XML element and element name.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the property.</param>
    /// <param name="propertyName">The property to read, if present.</param>
    /// <param name="defaultPrefix">
    /// Optional. The default namespace prefix for the current scope. Default is "ns", which matches default for the generated graph serializer implementation.
    /// </param>
    /// <param name="nsmgr">
    /// Optional. The XML namespace manager. Defaults to the namespace manager for the owning document.
    /// </param>
    /// <returns>The de-serialized graph object.</returns>
    /// <exception cref="JsonException">Deserializing the xml to a strongly typed object was not possible.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BinaryExpression? TryGetBinaryExpressionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBinaryExpressionFromElement);

    /// <summary>
    /// Deserializes an array of <see cref="BinaryExpression"/> instances, delegating to
    /// any known derivation types, from the specified XML element and contained element name.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the property.</param>
    /// <param name="propertyName">The XML element name of the array of objects.</param>
    /// <param name="defaultPrefix">
    /// Optional. The default namespace prefix for the current scope. Default is "ns", which matches default for the generated graph serializer implementation.
    /// </param>
    /// <param name="nsmgr">
    /// Optional. The XML namespace manager. Defaults to the namespace manager for the owning document.
    /// </param>
    /// <returns>The de-serialized read-only list.</returns>
    /// <exception cref="JsonException">Deserializing the xml to a strongly typed object was not possible.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BinaryExpression> GetBinaryExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBinaryExpressionFromElement);

    /// <summary>
    /// Deserializes an optional array of <see cref="BinaryExpression"/> instances, delegating to
    /// any known derivation types, from the specified XML element and contained element name.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the property.</param>
    /// <param name="propertyName">The XML element name of the array of objects.</param>
    /// <param name="defaultPrefix">
    /// Optional. The default namespace prefix for the current scope. Default is "ns", which matches default for the generated graph serializer implementation.
    /// </param>
    /// <param name="nsmgr">
    /// Optional. The XML namespace manager. Defaults to the namespace manager for the owning document.
    /// </param>
    /// <returns>The de-serialized read-only list.</returns>
    /// <exception cref="JsonException">Deserializing the xml to a strongly typed object was not possible.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BinaryExpression>? TryGetBinaryExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBinaryExpressionFromElement);
}
