/*
 * Turns XML elements into constant nodes for the data access object serializer. The core reader
 * settles the namespace manager, reads the runtime type from a "type" child and creates the
 * matching ConstantExpression<T> from the element. The other methods find a named child or a list
 * of children and pass each one to that reader through the shared object helpers. The Try variants
 * give a nullable result, and AggressiveInlining only asks the JIT to inline these thin wrappers.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Provides extensions for parsing XML expressions for use with the
/// data access object serializer
/// </summary>
public static class ConstantExpressionXmlSerializer
{
    /// <summary>
    /// Gets a <see cref="Expression"/> from the element.
    /// </summary>
    /// <param name="xmlElement">The parent element.</param>
    /// <param name="defaultPrefix">the optional namespace prefix</param>
    /// <param name="nsmgr">the optional namespace manager resolving namespace prefixes</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConstantExpression GetConstantExpressionFromElement(
        this XmlElement xmlElement, 
        string defaultPrefix = "ns", 
        XmlNamespaceManager? nsmgr = null)
    {
        // When no manager is passed, one comes from DefaultNamespaceManager on the element. The
        // fallback to "ns" also covers callers who pass null explicitly despite the parameter
        // default.
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns");
        
        // The "type" child is resolved with the same prefix and manager, and the Type it gives
        // becomes the generic argument below.
        var type = xmlElement.GetTypeFromElement("type", defaultPrefix ?? "ns", nsmgr);
        // Only the element is passed on, so the chosen constructor must read its value from the
        // element alone. Binding looks for a non-public instance constructor of that shape, and a
        // result that cannot be cast becomes an ArgumentException.
        return Activator.CreateInstance(
            typeof(ConstantExpression<>).MakeGenericType(type),
            BindingFlags.NonPublic | BindingFlags.Instance,
            null,
            new object[] { xmlElement },
            null) as ConstantExpression ?? throw new ArgumentException("type");
    }
    
    /// <summary>
    /// Reads a <see cref="ConstantExpression"/> from the named sub element.
    /// </summary>
    /// <param name="xmlElement">The parent element.</param>
    /// <param name="propertyName">the property name for the result element</param>
    /// <param name="defaultPrefix">the default prefix</param>
    /// <param name="nsmgr">the namespace manager</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConstantExpression GetConditionFromElement(
        this XmlElement xmlElement, 
        string propertyName, 
        string defaultPrefix, 
        XmlNamespaceManager nsmgr)
    {
        // The child named propertyName is read with the single-element reader, using the given
        // prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetConstantExpressionFromElement);
    }

    /// <summary>
    /// Reads a <see cref="ConstantExpression"/> from the named sub element.
    /// </summary>
    /// <param name="xmlElement">The parent element.</param>
    /// <param name="propertyName">the property name</param>
    /// <param name="defaultPrefix">the default prefix</param>
    /// <param name="nsmgr">the namespace manager</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConstantExpression? TryGetConditionFromElement(
        this XmlElement xmlElement, 
        string propertyName, 
        string defaultPrefix, 
        XmlNamespaceManager nsmgr)
    {
        // This has the same lookup and reader, but TryGetObjectFromElement supplies the result,
        // which may be null.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetConstantExpressionFromElement);
    }

    /// <summary>
    /// Reads a sequence of <see cref="ConstantExpression"/> from the named sub element.
    /// </summary>
    /// <param name="xmlElement">The parent element.</param>
    /// <param name="propertyName">the property name for the result element</param>
    /// <param name="defaultPrefix">the default prefix</param>
    /// <param name="nsmgr">the namespace manager</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConstantExpression> GetConditionArrayFromElement(
        this XmlElement xmlElement, 
        string propertyName, 
        string defaultPrefix, 
        XmlNamespaceManager nsmgr)
    {
        // Each child matched under propertyName goes through the single-element reader to build
        // the list.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetConstantExpressionFromElement);
    }

    /// <summary>
    /// Reads a sequence of <see cref="ConstantExpression"/> from the named sub element.
    /// </summary>
    /// <param name="xmlElement">The parent element.</param>
    /// <param name="propertyName">the property name for the result element</param>
    /// <param name="defaultPrefix">the default prefix</param>
    /// <param name="nsmgr">the namespace manager</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConstantExpression>? TryGetConditionArrayFromElement(
        this XmlElement xmlElement, 
        string propertyName, 
        string defaultPrefix, 
        XmlNamespaceManager nsmgr)
    {
        // This has the same per-child reader, but TryGetObjectArrayFromElement supplies the list,
        // which may be null.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetConstantExpressionFromElement);
    }
      
}
