/*
 * Builds expression nodes from JSON elements and from XML elements, with one static class per node
 * type and format. Each class has a base method that constructs the node directly from the
 * element. Its wrappers locate a named property or array and give that base method to a shared
 * helper as the allocator. In every XML method, a null or omitted prefix becomes "ns", and a null
 * or omitted namespace manager becomes one that DefaultNamespaceManager builds binding "ns" to
 * urn:ieee:std:2030.5:ns. The GreaterThan JSON reader here is the one the binary-expression
 * dispatcher calls for that node type.
 */
#pragma warning disable CS1591, CS0436, CS0282

namespace Torrinix.Filters.Expressions.Serialization;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Text.Json;

/// <summary>
/// Reads member-access nodes from XML; each method resolves the prefix and namespace-manager
/// defaults before constructing anything.
/// </summary>
public static class MemberExpressionXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MemberExpression GetMemberExpressionFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The two defaults are independent. Supplying only a manager still leaves the prefix at
        // "ns", and supplying only a prefix still gets a manager that binds "ns", not that prefix.
        // A new default manager is built on every call that passes none.
        return new MemberExpression(xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MemberExpression GetMemberExpressionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Defaults are resolved here, before the lookup, and handed to the helper along with
        // GetMemberExpressionFromElement as the allocator. The helper therefore receives concrete
        // values rather than nulls.
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetMemberExpressionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MemberExpression TryGetMemberExpressionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // This matches the non-Try overload except for the helper it calls, so how a missing child
        // element is reported depends on TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetMemberExpressionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MemberExpression> GetMemberExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // For a list, the same resolved prefix and manager go to the helper once and serve the
        // whole array rather than being rebuilt per item.
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetMemberExpressionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MemberExpression> TryGetMemberExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // As with the single-node Try form, only the helper differs from the array reader above.
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetMemberExpressionFromElement);
    }
}

/// <summary>
/// Reads greater-than nodes from JSON. GetGreaterThanExpression(JsonElement) is also the reader the
/// BinaryExpression dispatcher selects when nodeType is GreaterThan, so a change here affects both
/// direct and dispatched reads.
/// </summary>
public static class GreaterThanExpressionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GreaterThanExpression GetGreaterThanExpression(this JsonElement element)
    {
        // This method checks no discriminator itself; the element goes to the constructor as
        // given, and any validation of its contents is the constructor's.
        return new GreaterThanExpression(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GreaterThanExpression GetGreaterThanExpression(this JsonElement element, string propertyName)
    {
        // Reuses the element-level reader as the allocator for the named property, keeping
        // property and direct reads on one construction path.
        return element.GetObject(propertyName, allocator: GetGreaterThanExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GreaterThanExpression TryGetGreaterThanExpression(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, allocator: GetGreaterThanExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GreaterThanExpression> GetGreaterThanExpressionArray(this JsonElement element)
    {
        // With no property name, the helper works on the element this is called on rather than on
        // a child of it.
        return element.GetObjectArray(allocator: GetGreaterThanExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GreaterThanExpression> GetGreaterThanExpressionArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, allocator: GetGreaterThanExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GreaterThanExpression> TryGetGreaterThanExpressionArray(this JsonElement element, string propertyName)
    {
        // Differs from the named-array reader above only in calling TryGetObjectArray.
        return element.TryGetObjectArray(propertyName, allocator: GetGreaterThanExpression);
    }
}

/// <summary>
/// XML counterpart for greater-than nodes, with the same default-resolution rules as the
/// member-expression reader.
/// </summary>
public static class GreaterThanExpressionXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GreaterThanExpression GetGreaterThanExpressionFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The resolved prefix and manager are given to the GreaterThanExpression constructor
        // together with the element.
        return new GreaterThanExpression(xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GreaterThanExpression GetGreaterThanExpressionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetGreaterThanExpressionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GreaterThanExpression TryGetGreaterThanExpressionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Only the Try helper separates this from the non-Try overload; the defaults are resolved
        // identically.
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetGreaterThanExpressionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GreaterThanExpression> GetGreaterThanExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The allocator named here is the element-level XML reader, so each list item is built the
        // same way as a single read.
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetGreaterThanExpressionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GreaterThanExpression> TryGetGreaterThanExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetGreaterThanExpressionFromElement);
    }
}

/// <summary>
/// Reads lambda nodes from JSON with the same five-method pattern as the greater-than reader; none
/// of these routes through the BinaryExpression dispatcher.
/// </summary>
public static class LambdaExpressionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LambdaExpression GetLambdaExpression(this JsonElement element)
    {
        // Construction is left entirely to the LambdaExpression constructor, which receives the
        // element unchanged.
        return new LambdaExpression(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LambdaExpression GetLambdaExpression(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, allocator: GetLambdaExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LambdaExpression TryGetLambdaExpression(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, allocator: GetLambdaExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LambdaExpression> GetLambdaExpressionArray(this JsonElement element)
    {
        // Like the other array form without a name, this reads the array from the element it is
        // called on.
        return element.GetObjectArray(allocator: GetLambdaExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LambdaExpression> GetLambdaExpressionArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, allocator: GetLambdaExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LambdaExpression> TryGetLambdaExpressionArray(this JsonElement element, string propertyName)
    {
        // Calls TryGetObjectArray, the only difference from the named-array reader above.
        return element.TryGetObjectArray(propertyName, allocator: GetLambdaExpression);
    }
}

/// <summary>
/// XML counterpart for lambda nodes, resolving prefix and manager defaults in each method.
/// </summary>
public static class LambdaExpressionXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LambdaExpression GetLambdaExpressionFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // If a caller passes a manager bound to another prefix but omits defaultPrefix, the
        // constructor still receives "ns".
        return new LambdaExpression(xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LambdaExpression GetLambdaExpressionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetLambdaExpressionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LambdaExpression TryGetLambdaExpressionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetLambdaExpressionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LambdaExpression> GetLambdaExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Defaults are resolved once per call and serve every element the helper builds for the
        // list.
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetLambdaExpressionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LambdaExpression> TryGetLambdaExpressionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The last Try form follows the same pattern: identical defaults, with
        // TryGetObjectArrayFromElement in place of the non-Try helper.
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetLambdaExpressionFromElement);
    }
}
