/*
 * Turns parsed JSON elements and XML elements into OrElseExpression, NotEqualExpression and
 * LessThanOrEqualExpression objects through extension methods, with one JSON class and one XML
 * class per expression type. Every method either calls the expression's constructor directly or
 * passes a constructor factory, together with a property name, to a shared helper extension. The
 * XML methods first resolve a default prefix of ns and, when no namespace manager is given, build
 * one from the ns prefix and the urn:ieee:std:2030.5:ns URI. None of the classes has fields, so
 * each call resolves its own defaults and no state carries over between calls.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

#nullable enable
#pragma warning disable CA1416

namespace Torrinix.Filters.Expressions.Serialization
{
    /// <summary>
    /// JSON entry points for OrElseExpression: the overload without a property name wraps the
    /// receiver itself, while the others hand a constructor lambda to the GetObject, TryGetObject,
    /// GetObjectArray and TryGetObjectArray helpers.
    /// </summary>
    public static class OrElseExpressionJsonSerializer
    {
        /// <summary>
        /// Wraps the receiver as is, without looking up any property, so the caller must already
        /// hold the element that describes the expression; any checking of its shape is up to the
        /// OrElseExpression constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        #region sourceWithOptions
        public static OrElseExpression GetOrElseExpression(this JsonElement element)
        {
            return new OrElseExpression(element);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static OrElseExpression GetOrElseExpression(this JsonElement element, string propertyName)
        {
            // Inside the static lambda, element is the lambda's own parameter, meaning the element
            // GetObject passes to the factory, not the outer receiver. The static modifier stops
            // the lambda from capturing the outer element or any other state, so no closure is
            // created per call.
            return element.GetObject(
                propertyName,
                static element => new OrElseExpression(element));
        }
        /// <summary>
        /// Takes the same arguments as the GetOrElseExpression overload above and differs only in
        /// calling TryGetObject, so what happens when the property is absent or has the wrong kind
        /// is decided by that helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static OrElseExpression TryGetOrElseExpression(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(
                propertyName,
                static element => new OrElseExpression(element));
        }
        /// <summary>
        /// The receiver itself, not a child property, is what GetObjectArray reads, and the factory
        /// is applied to each element the helper yields to build the returned list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OrElseExpression> GetOrElseExpressionArray(this JsonElement element)
        {
            return element.GetObjectArray(
                static element => new OrElseExpression(element));
        }
        /// <summary>
        /// Same factory as the receiver-based array overload, but GetObjectArray is first told
        /// which property of the receiver holds the array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OrElseExpression> GetOrElseExpressionArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(
                propertyName,
                static element => new OrElseExpression(element));
        }
        /// <summary>
        /// Differs from GetOrElseExpressionArray with a property name only in calling
        /// TryGetObjectArray, which therefore governs the result for a missing property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OrElseExpression> TryGetOrElseExpressionArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(
                propertyName,
                static element => new OrElseExpression(element));
        }
        #endregion sourceWithOptions
    }

    /// <summary>
    /// XML entry points for OrElseExpression; every overload resolves the prefix and namespace
    /// manager before any parsing happens, so nested lookups and direct construction see the same
    /// defaults.
    /// </summary>
    public static class OrElseExpressionXmlSerializer
    {
        /// <summary>
        /// A null defaultPrefix becomes ns, and a null nsmgr is replaced by
        /// DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"). Because ?? evaluates its right
        /// side only when the left is null, a caller that passes its own manager avoids a new
        /// DefaultNamespaceManager call on each element. Example:
        /// GetOrElseExpressionFromElement(el) constructs OrElseExpression(el, "ns", the default
        /// manager).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        #region sourceWithOptions
        public static OrElseExpression GetOrElseExpressionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new OrElseExpression(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
        /// <summary>
        /// The default manager is built for the ns prefix, so a caller that passes another prefix
        /// without a manager gets a manager built for ns, not for that prefix; supplying both
        /// together keeps them consistent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static OrElseExpression GetOrElseExpressionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The method group GetOrElseExpressionFromElement is converted to the delegate type
            // GetObjectFromElement declares, and the compiler chooses the overload whose
            // parameters fit that delegate.
            return xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetOrElseExpressionFromElement);
        }
        /// <summary>
        /// Same resolved defaults and factory as the overload above; only the helper changes to
        /// TryGetObjectFromElement, which decides the outcome when the named child is missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static OrElseExpression TryGetOrElseExpressionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetOrElseExpressionFromElement);
        }
        /// <summary>
        /// List form: the resolved prefix and manager are passed once to GetObjectArrayFromElement,
        /// which receives the same per-element factory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OrElseExpression> GetOrElseExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetOrElseExpressionFromElement);
        }
        /// <summary>
        /// Mirrors GetOrElseExpressionArrayFromElement but calls TryGetObjectArrayFromElement, so
        /// behaviour for an absent property comes from that helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OrElseExpression> TryGetOrElseExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetOrElseExpressionFromElement);
        }
        #endregion sourceWithOptions
    }

    /// <summary>
    /// JSON entry points for NotEqualExpression, built on the same helpers and the same pattern as
    /// the OrElseExpression class.
    /// </summary>
    public static class NotEqualExpressionJsonSerializer
    {
        /// <summary>
        /// Builds the expression straight from the receiver; no property lookup takes place, so
        /// passing a parent object rather than the expression's own object hands the wrong element
        /// to the constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        #region sourceWithOptions
        public static NotEqualExpression GetNotEqualExpression(this JsonElement element)
        {
            return new NotEqualExpression(element);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static NotEqualExpression GetNotEqualExpression(this JsonElement element, string propertyName)
        {
            // The static lambda's element parameter is whatever element GetObject supplies for the
            // named property and is distinct from the receiver it shadows.
            return element.GetObject(
                propertyName,
                static element => new NotEqualExpression(element));
        }
        /// <summary>
        /// Only the helper differs from GetNotEqualExpression with a property name; TryGetObject
        /// owns the missing-property case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static NotEqualExpression TryGetNotEqualExpression(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(
                propertyName,
                static element => new NotEqualExpression(element));
        }
        /// <summary>
        /// Reads the receiver itself as the array and builds one NotEqualExpression per element
        /// through the factory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotEqualExpression> GetNotEqualExpressionArray(this JsonElement element)
        {
            return element.GetObjectArray(
                static element => new NotEqualExpression(element));
        }
        /// <summary>
        /// Looks up the array under propertyName via GetObjectArray before the factory runs on its
        /// items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotEqualExpression> GetNotEqualExpressionArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(
                propertyName,
                static element => new NotEqualExpression(element));
        }
        /// <summary>
        /// TryGetObjectArray replaces GetObjectArray here; arguments are otherwise identical.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotEqualExpression> TryGetNotEqualExpressionArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(
                propertyName,
                static element => new NotEqualExpression(element));
        }
        #endregion sourceWithOptions
    }

    /// <summary>
    /// XML entry points for NotEqualExpression, with the same ns prefix and default namespace
    /// manager as the other XML classes in this namespace.
    /// </summary>
    public static class NotEqualExpressionXmlSerializer
    {
        /// <summary>
        /// Resolves both defaults and passes them to the NotEqualExpression constructor; a manager
        /// passed in is used as given and DefaultNamespaceManager is not called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        #region sourceWithOptions
        public static NotEqualExpression GetNotEqualExpressionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new NotEqualExpression(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static NotEqualExpression GetNotEqualExpressionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Passes the resolved prefix and manager with GetNotEqualExpressionFromElement as the
            // factory to GetObjectFromElement.
            return xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetNotEqualExpressionFromElement);
        }
        /// <summary>
        /// Same as the overload above except for TryGetObjectFromElement, which handles an absent
        /// child.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static NotEqualExpression TryGetNotEqualExpressionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetNotEqualExpressionFromElement);
        }
        /// <summary>
        /// Passes the resolved defaults and the factory to GetObjectArrayFromElement to build the
        /// list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotEqualExpression> GetNotEqualExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetNotEqualExpressionFromElement);
        }
        /// <summary>
        /// TryGetObjectArrayFromElement variant of the list overload; argument handling is
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<NotEqualExpression> TryGetNotEqualExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetNotEqualExpressionFromElement);
        }
        #endregion sourceWithOptions
    }

    /// <summary>
    /// JSON entry points for LessThanOrEqualExpression, following the same pattern as the two JSON
    /// classes above.
    /// </summary>
    public static class LessThanOrEqualExpressionJsonSerializer
    {
        /// <summary>
        /// Constructs directly from the receiver, so the caller chooses which element describes the
        /// expression.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        #region sourceWithOptions
        public static LessThanOrEqualExpression GetLessThanOrEqualExpression(this JsonElement element)
        {
            return new LessThanOrEqualExpression(element);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static LessThanOrEqualExpression GetLessThanOrEqualExpression(this JsonElement element, string propertyName)
        {
            // GetObject selects the named property and calls the static factory with it; the
            // lambda parameter, not the receiver, reaches the constructor.
            return element.GetObject(
                propertyName,
                static element => new LessThanOrEqualExpression(element));
        }
        /// <summary>
        /// Uses TryGetObject in place of GetObject; every other argument matches the preceding
        /// overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static LessThanOrEqualExpression TryGetLessThanOrEqualExpression(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(
                propertyName,
                static element => new LessThanOrEqualExpression(element));
        }
        /// <summary>
        /// Treats the receiver as the array and maps its items through the factory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LessThanOrEqualExpression> GetLessThanOrEqualExpressionArray(this JsonElement element)
        {
            return element.GetObjectArray(
                static element => new LessThanOrEqualExpression(element));
        }
        /// <summary>
        /// Reads the array from propertyName before mapping.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LessThanOrEqualExpression> GetLessThanOrEqualExpressionArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(
                propertyName,
                static element => new LessThanOrEqualExpression(element));
        }
        /// <summary>
        /// Array lookup through TryGetObjectArray, which governs a missing property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LessThanOrEqualExpression> TryGetLessThanOrEqualExpressionArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(
                propertyName,
                static element => new LessThanOrEqualExpression(element));
        }
        #endregion sourceWithOptions
    }

    /// <summary>
    /// XML entry points for LessThanOrEqualExpression; defaults are resolved in each overload
    /// before any helper call.
    /// </summary>
    public static class LessThanOrEqualExpressionXmlSerializer
    {
        /// <summary>
        /// A null prefix becomes ns and a null manager becomes DefaultNamespaceManager("ns",
        /// "urn:ieee:std:2030.5:ns"); both go unchanged to the LessThanOrEqualExpression
        /// constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        #region sourceWithOptions
        public static LessThanOrEqualExpression GetLessThanOrEqualExpressionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new LessThanOrEqualExpression(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static LessThanOrEqualExpression GetLessThanOrEqualExpressionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // GetObjectFromElement receives the resolved defaults and
            // GetLessThanOrEqualExpressionFromElement as the factory for the named child.
            return xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetLessThanOrEqualExpressionFromElement);
        }
        /// <summary>
        /// Identical arguments with TryGetObjectFromElement, which decides the result for an absent
        /// child.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static LessThanOrEqualExpression TryGetLessThanOrEqualExpressionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetLessThanOrEqualExpressionFromElement);
        }
        /// <summary>
        /// List overload: resolved defaults and the factory go to GetObjectArrayFromElement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LessThanOrEqualExpression> GetLessThanOrEqualExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetLessThanOrEqualExpressionFromElement);
        }
        /// <summary>
        /// TryGetObjectArrayFromElement variant; it differs from the list overload above only in
        /// the helper it calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LessThanOrEqualExpression> TryGetLessThanOrEqualExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetLessThanOrEqualExpressionFromElement);
        }
        #endregion sourceWithOptions
    }
}
