/*
 * Builds EqualExpression values from an XmlElement, in the same pattern as the JSON extensions.
 * Each overload first fills in defaults: the prefix "ns" and, only when no manager is passed, a
 * namespace manager from DefaultNamespaceManager for "ns" and the IEEE 2030.5 namespace URI. The
 * element-only overload hands these to the EqualExpression XML constructor. The others pass the
 * resolved prefix and manager, with that overload as a factory, to the GetObjectFromElement family
 * of helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization
{
    public static class EqualExpressionXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EqualExpression GetEqualExpressionFromElement(
            this XmlElement xmlElement, 
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Because ?? short-circuits, DefaultNamespaceManager runs only when nsmgr is null. It
            // is asked for prefix "ns" even when defaultPrefix is something else, so a custom
            // prefix needs a caller-supplied manager that maps it.
            return new EqualExpression(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EqualExpression GetEqualExpressionFromElement(this XmlElement xmlElement, string propertyName, 
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The helper's delegate type selects the three-parameter overload as the factory, and
            // the resolved prefix and manager are passed to the helper alongside it.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEqualExpressionFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EqualExpression? TryGetEqualExpressionFromElement(this XmlElement xmlElement, string propertyName, 
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Same defaulting as the overloads around it; only the declared result differs, being
            // nullable.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEqualExpressionFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EqualExpression> GetEqualExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, 
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEqualExpressionFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EqualExpression>? TryGetEqualExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, 
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEqualExpressionFromElement);
        }
    }
}
