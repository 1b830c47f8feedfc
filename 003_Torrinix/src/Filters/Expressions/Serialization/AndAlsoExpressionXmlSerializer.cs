using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization
{
    /// <summary>
    /// Provides extension methods for deserializing <see cref="AndAlsoExpression"/> objects from XML.
    /// </summary>
    public static class AndAlsoExpressionXmlSerializer
    {
        /// <summary>
        /// Retrieves an AndAlsoExpression object from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the AndAlsoExpression object.</param>
        /// <param name="defaultPrefix">The default prefix to use for XML namespaces. Defaults to "ns" if not specified.</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use for managing XML namespaces. If not specified, a default namespace manager is used.</param>
        /// <returns>An AndAlsoExpression object retrieved from the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AndAlsoExpression
            GetAndAlsoExpressionFromElement(this XmlElement xmlElement, string defaultPrefix = null,
                XmlNamespaceManager nsmgr = null) => new AndAlsoExpression(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Retrieves a AndAlsoExpression object from a XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element to retrieve the object from.</param>
        /// <param name="propertyName">The name of the property to retrieve.</param>
        /// <param name="defaultPrefix">The default XML namespace prefix. If not specified, the default namespace prefix is used.</param>
        /// <param name="nsmgr">The XML namespace manager. If not specified, the default namespace manager is used.</param>
        /// <returns>The retrieved AndAlsoExpression object.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AndAlsoExpression
            GetAndAlsoExpressionFromElement(this XmlElement xmlElement, string propertyName,
                string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(
            propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAndAlsoExpressionFromElement);

        /// <summary>
        /// Retrieves an AndAlsoExpression from an XmlElement.
        /// </summary>
        /// <param name="xmlElement">The XmlElement from which to retrieve the AndAlsoExpression.</param>
        /// <param name="propertyName">The name of the property to retrieve.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use. If not specified, the default namespace prefix will be used.</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use. If not specified, the default namespace manager will be used.</param>
        /// <returns>The AndAlsoExpression if found, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AndAlsoExpression
            TryGetAndAlsoExpressionFromElement(this XmlElement xmlElement, string propertyName,
                string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(
            propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAndAlsoExpressionFromElement);

        /// <summary>
        /// Retrieves a list of <see cref="AndAlsoExpression"/> objects from an XmlElement.
        /// </summary>
        /// <param name="xmlElement">The XmlElement to retrieve the list from.</param>
        /// <param name="propertyName">The name of the property containing the list.</param>
        /// <param name="defaultPrefix">The default prefix to use for XML elements (optional).</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use for XML namespace resolution (optional).</param>
        /// <returns>A list of <see cref="AndAlsoExpression"/> objects.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AndAlsoExpression> GetAndAlsoExpressionArrayFromElement(this XmlElement xmlElement,
            string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetAndAlsoExpressionFromElement);

        /// <summary>
        /// Retrieves a collection of AndAlsoExpression objects from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element containing the collection.</param>
        /// <param name="propertyName">The name of the property containing the collection.</param>
        /// <param name="defaultPrefix">The default XML namespace prefix to use.</param>
        /// <param name="nsmgr">The XmlNamespaceManager used for XML namespace resolution.</param>
        /// <returns>A list of AndAlsoExpression objects.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AndAlsoExpression> TryGetAndAlsoExpressionArrayFromElement(this XmlElement xmlElement,
            string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAndAlsoExpressionFromElement);
    }
} // Torrinix.Filters.Expressions.Serialization
