using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization
{
    /// <summary>
    /// Provides extension methods for deserializing <see cref="GreaterThanOrEqualExpression"/> objects from XML.
    /// </summary>
    public static class GreaterThanOrEqualExpressionXmlSerializer
    {
        /// <summary>
        /// Retrieves a GreaterThanOrEqualExpression from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the expression.</param>
        /// <param name="defaultPrefix">The default namespace prefix. Default value is "ns".</param>
        /// <param name="nsmgr">The XML namespace manager to use. If not specified, a default namespace manager will be used.</param>
        /// <returns>The GreaterThanOrEqualExpression retrieved from the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GreaterThanOrEqualExpression
            GetGreaterThanOrEqualExpressionFromElement(this XmlElement xmlElement, string defaultPrefix = null,
                XmlNamespaceManager nsmgr = null) => new GreaterThanOrEqualExpression(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Retrieves a <see cref="GreaterThanOrEqualExpression"/> from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the expression.</param>
        /// <param name="propertyName">The name of the property representing the expression.</param>
        /// <param name="defaultPrefix">The default XML namespace prefix to use. If not specified, the default prefix will be used.</param>
        /// <param name="nsmgr">The XML namespace manager that provides the namespace context. If not specified, a default namespace manager will be used.</param>
        /// <returns>The retrieved <see cref="GreaterThanOrEqualExpression"/> object.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GreaterThanOrEqualExpression
            GetGreaterThanOrEqualExpressionFromElement(this XmlElement xmlElement, string propertyName,
                string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(
            propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGreaterThanOrEqualExpressionFromElement);

        /// <summary>
        /// Retrieves a <see cref="GreaterThanOrEqualExpression"/> from an XML element if it exists; otherwise, returns null.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the expression.</param>
        /// <param name="propertyName">The name of the property that represents the expression.</param>
        /// <param name="defaultPrefix">The default prefix for XML namespaces. Defaults to null.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to resolve XML namespaces. Defaults to null.</param>
        /// <returns>The <see cref="GreaterThanOrEqualExpression"/> if it exists; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GreaterThanOrEqualExpression
            TryGetGreaterThanOrEqualExpressionFromElement(this XmlElement xmlElement, string propertyName,
                string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(
            propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGreaterThanOrEqualExpressionFromElement);

        /// <summary>
        /// Retrieves a list of GreaterThanOrEqualExpression objects from an XmlElement.
        /// </summary>
        /// <param name="xmlElement">The XmlElement to retrieve the list from.</param>
        /// <param name="propertyName">The name of the property containing the list.</param>
        /// <param name="defaultPrefix">The default prefix to use for XML namespaces (optional).</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use for XML namespaces (optional).</param>
        /// <returns>A list of GreaterThanOrEqualExpression objects retrieved from the XmlElement.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GreaterThanOrEqualExpression> GetGreaterThanOrEqualExpressionArrayFromElement(
            this XmlElement xmlElement, string propertyName,
            string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(
            propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGreaterThanOrEqualExpressionFromElement);

        /// <summary>
        /// Retrieves a list of <see cref="GreaterThanOrEqualExpression"/> objects from an <see cref="XmlElement"/> node if present.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the list of <see cref="GreaterThanOrEqualExpression"/> objects.</param>
        /// <param name="propertyName">The name of the property containing the list of <see cref="GreaterThanOrEqualExpression"/> objects.</param>
        /// <param name="defaultPrefix">(Optional) The default XML namespace prefix to use for resolving element names. Defaults to a predefined prefix if not specified.</param>
        /// <param name="nsmgr">(Optional) The <see cref="XmlNamespaceManager"/> to use for resolving XML namespaces. If null, a default namespace manager is used.</param>
        /// <returns>A list of <see cref="GreaterThanOrEqualExpression"/> objects if present.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GreaterThanOrEqualExpression> TryGetGreaterThanOrEqualExpressionArrayFromElement(
            this XmlElement xmlElement, string propertyName,
            string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(
            propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGreaterThanOrEqualExpressionFromElement);
    }
} // Torrinix.Filters.Expressions.Serialization
