/*
 * Reads a named child element as a System.Linq.Expressions ExpressionType through the generic enum
 * helpers, and the Try form returns a nullable value. Unlike the certificate readers, these
 * require the prefix and namespace manager and have no defaults.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Torrinix.Filters;

/// <summary>
/// XML readers for <see cref="ExpressionType"/> values.
/// </summary>
public static class ExpressionTypeXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExpressionType GetExpressionTypeFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => xmlElement.GetEnumFromElement<ExpressionType>(propertyName, defaultPrefix, nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExpressionType? TryGetExpressionTypeFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => xmlElement.TryGetEnumFromElement<ExpressionType>(propertyName, defaultPrefix, nsmgr);
}
