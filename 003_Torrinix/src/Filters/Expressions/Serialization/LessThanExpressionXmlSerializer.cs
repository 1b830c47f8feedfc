using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization
{
    /// <summary>
    /// Provides extension methods for deserializing <see cref="LessThanExpression"/> objects from XML.
    /// </summary>
    public static class LessThanExpressionXmlSerializer
    {
        /// <summary>
        /// Retrieves a <see cref="LessThanExpression"/> object from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the LessThanExpression.</param>
        /// <param name="defaultPrefix">The default prefix for the XML namespace (default value is "ns").</param>
        /// <param name="nsmgr">The XmlNamespaceManager used for namespace handling (optional, default value is null).</param>
        /// <returns>The retrieved <see cref="LessThanExpression"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LessThanExpression
            GetLessThanExpressionFromElement(this XmlElement xmlElement, string defaultPrefix = null,
                XmlNamespaceManager nsmgr = null) => new LessThanExpression(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Retrieves a <see cref="LessThanExpression"/> object from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element containing the LessThanExpression.</param>
        /// <param name="propertyName">The name of the property representing the LessThanExpression.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns" if not specified.</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use. If not specified, the default namespace manager is used.</param>
        /// <returns>The retrieved LessThanExpression.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LessThanExpression
            GetLessThanExpressionFromElement(this XmlElement xmlElement, string propertyName,
                string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(
            propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetLessThanExpressionFromElement);

        /// <summary>
        /// Tries to retrieve a <see cref="LessThanExpression"/> object from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the LessThanExpression.</param>
        /// <param name="propertyName">The name of the property representing the LessThanExpression.</param>
        /// <param name="defaultPrefix">The default namespace prefix to be used if not specified in the XML element (optional).</param>
        /// <param name="nsmgr">The XmlNamespaceManager object used for namespace resolution (optional).</param>
        /// <returns>The retrieved LessThanExpression object. Returns null if the property is not found in the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LessThanExpression
            TryGetLessThanExpressionFromElement(this XmlElement xmlElement, string propertyName,
                string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(
            propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetLessThanExpressionFromElement);

        /// <summary>
        /// Retrieves a list of LessThanExpression objects from an XmlElement.
        /// </summary>
        /// <param name="xmlElement">The XmlElement to retrieve the object from.</param>
        /// <param name="propertyName">The name of the property that holds the list of LessThanExpression objects.</param>
        /// <param name="defaultPrefix">The default prefix to use.</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.</param>
        /// <returns>A list of LessThanExpression objects retrieved from the XmlElement.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LessThanExpression> GetLessThanExpressionArrayFromElement(this XmlElement xmlElement,
            string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetLessThanExpressionFromElement);

        /// <summary>
        /// Retrieves a list of LessThanExpression objects from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element to retrieve the LessThanExpression list from.</param>
        /// <param name="propertyName">The name of the property containing the LessThanExpression list.</param>
        /// <param name="defaultPrefix">The default prefix for the XML namespace.</param>
        /// <param name="nsmgr">The XmlNamespaceManager used for namespace resolution.</param>
        /// <returns>A list of LessThanExpression objects corresponding to the specified property in the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LessThanExpression> TryGetLessThanExpressionArrayFromElement(this XmlElement xmlElement,
            string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetLessThanExpressionFromElement);
    }
} // Torrinix.Filters.Expressions.Serialization
