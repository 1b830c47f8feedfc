using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization
{
    /// <summary>
    ///     Provides XML deserialization extensions for the <see cref="MethodCallExpression" /> class.
    /// </summary>
    public static class MethodCallExpressionXmlSerializer
    {
        /// <summary>
        ///     Retrieves the MethodCallExpression from the given XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the MethodCallExpression.</param>
        /// <param name="defaultPrefix">An optional default prefix for the XML namespace. Default value is "ns".</param>
        /// <param name="nsmgr">The XML namespace manager. If not specified, a default namespace manager will be used.</param>
        /// <returns>The retrieved MethodCallExpression.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MethodCallExpression
            GetMethodCallExpressionFromElement(this XmlElement xmlElement, string defaultPrefix = null,
                XmlNamespaceManager nsmgr = null) => new(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        ///     Retrieves the MethodCallExpression from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the MethodCallExpression.</param>
        /// <param name="propertyName">The name of the property representing the MethodCallExpression.</param>
        /// <param name="defaultPrefix">The default prefix for the MethodCallExpression. Defaults to "ns" if not specified.</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use when resolving namespaces. If null, a default namespace manager is used.</param>
        /// <returns>The retrieved MethodCallExpression.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MethodCallExpression
            GetMethodCallExpressionFromElement(this XmlElement xmlElement, string propertyName,
                string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(
            propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetMethodCallExpressionFromElement);

        /// <summary>
        ///     Attempts to retrieve a <see cref="MethodCallExpression" /> object from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element containing the method call expression.</param>
        /// <param name="propertyName">The name of the property containing the method call expression.</param>
        /// <param name="defaultPrefix">The default XML namespace prefix to use if not specified explicitly.</param>
        /// <param name="nsmgr">The XML namespace manager to use for resolving namespaces.</param>
        /// <returns>The retrieved <see cref="MethodCallExpression" /> object if available; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MethodCallExpression
            TryGetMethodCallExpressionFromElement(this XmlElement xmlElement, string propertyName,
                string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(
            propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetMethodCallExpressionFromElement);

        /// <summary>
        ///     Retrieves a list of MethodCallExpression objects from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the MethodCallExpression list.</param>
        /// <param name="propertyName">The name of the property containing the list of MethodCallExpression objects.</param>
        /// <param name="defaultPrefix">The default prefix to use for XML element names.</param>
        /// <param name="nsmgr">The XML namespace manager to use for resolving namespaces.</param>
        /// <returns>A list of MethodCallExpression objects.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MethodCallExpression> GetMethodCallExpressionArrayFromElement(this XmlElement xmlElement,
            string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetMethodCallExpressionFromElement);

        /// <summary>
        ///     Attempts to retrieve a list of MethodCallExpression objects from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element from which to retrieve the MethodCallExpression list.</param>
        /// <param name="propertyName">The name of the property containing the MethodCallExpression list.</param>
        /// <param name="defaultPrefix">The default XML namespace prefix to use. If not specified, uses the default prefix.</param>
        /// <param name="nsmgr">The XML namespace manager to use when resolving namespaces. If not specified, creates a default namespace manager.</param>
        /// <returns>
        ///     A list of MethodCallExpression objects retrieved from the XML element.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MethodCallExpression> TryGetMethodCallExpressionArrayFromElement(this XmlElement xmlElement,
            string propertyName, string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetMethodCallExpressionFromElement);
    }
} // Torrinix.Filters.Expressions.Serialization
