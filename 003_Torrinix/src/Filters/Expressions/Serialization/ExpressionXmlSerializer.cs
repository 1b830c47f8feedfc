/*
 * Reads the XML form of an expression tree back into the serialization model's Expression type,
 * following the same dispatch as the JSON reader. The root reader reads nodeType using a prefix,
 * which defaults to "ns", and a namespace manager. When no manager is given, it builds one for
 * that prefix with DefaultNamespaceManager. It then hands the element, the prefix and the caller's
 * manager to the reader for that kind of node. The overloads that take a property name, and the
 * array overloads, default their manager to one built for prefix "ns" with a fixed namespace URI.
 * They pass the root reader as a static lambda, so nested expressions read through them go through
 * the same dispatch.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization
{
    /// <summary>
    /// Class ExpressionXmlSerializer.
    /// </summary>
    public static class ExpressionXmlSerializer
    {
        /// <summary>
        /// Gets the expression from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The NSMGR.</param>
        public static Torrinix.Filters.Expressions.Serialization.Expression GetExpressionFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
        {
            // The fallback manager is built only for this lookup. The per-kind readers below
            // receive nsmgr exactly as it was passed, which may be null.
            ExpressionType nodeType = xmlElement.GetExpressionTypeFromElement("nodeType", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"));

            // The fourteen cases match the JSON reader's, so both formats accept the same node
            // kinds.
            switch (nodeType)
            {
                // A null prefix becomes "ns" for every reader, so the nodeType lookup and the
                // per-kind reader use the same prefix.
                case ExpressionType.AndAlso: return xmlElement.GetAndAlsoExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.Constant: return xmlElement.GetConstantExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.Convert: return xmlElement.GetConvertExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.Equal: return xmlElement.GetEqualExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.GreaterThan: return xmlElement.GetGreaterThanExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.GreaterThanOrEqual: return xmlElement.GetGreaterThanOrEqualExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.Lambda: return xmlElement.GetLambdaExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.LessThan: return xmlElement.GetLessThanExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.LessThanOrEqual: return xmlElement.GetLessThanOrEqualExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.MemberAccess: return xmlElement.GetMemberExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.Call: return xmlElement.GetMethodCallExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.NotEqual: return xmlElement.GetNotEqualExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.OrElse: return xmlElement.GetOrElseExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                case ExpressionType.Parameter: return xmlElement.GetParameterExpressionFromElement(defaultPrefix ?? "ns", nsmgr);
                // An unknown node type throws JsonException here as well, with nodeType read again
                // using the same prefix and manager fallbacks as the first lookup.
                default: throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetExpressionTypeFromElement("nodeType", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.");
            }
        }

        /// <summary>
        /// Gets the object from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The NSMGR.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Filters.Expressions.Serialization.Expression GetExpressionFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetExpressionFromElement(p, n));

		/// <summary>
		/// Tries the get object from element.
		/// </summary>
		/// <param name="xmlElement">The XML element.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="defaultPrefix">The default prefix.</param>
		/// <param name="nsmgr">The NSMGR.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Filters.Expressions.Serialization.Expression? TryGetExpressionFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetExpressionFromElement(p, n));

		/// <summary>
		/// Gets the object array from element.
		/// </summary>
		/// <param name="xmlElement">The XML element.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="defaultPrefix">The default prefix.</param>
		/// <param name="nsmgr">The NSMGR.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Filters.Expressions.Serialization.Expression> GetExpressionArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetExpressionFromElement(p, n));

		/// <summary>
		/// Tries the get object from element.
		/// </summary>
		/// <param name="xmlElement">The XML element.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="defaultPrefix">The default prefix.</param>
		/// <param name="nsmgr">The NSMGR.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Filters.Expressions.Serialization.Expression>? TryGetExpressionArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetExpressionFromElement(p, n));
	}
}
