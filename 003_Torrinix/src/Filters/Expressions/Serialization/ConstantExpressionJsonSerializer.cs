/*
 * Turns JSON elements into constant nodes. The core reader takes the runtime type from the
 * element's "type" property and creates the matching ConstantExpression<T>, passing it the whole
 * element so it reads its own value. The other methods only find a named property or an array and
 * pass each element to that reader through the shared GetObject helpers. The Try variants return a
 * nullable result.
 */
using System.Reflection;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Provides extensions for JSON deserializing constant logical expressions
/// </summary>
public static class ConstantExpressionJsonSerializer
{
    /// <summary>
    /// Reads a <see cref="ConstantExpression"/> from the element.
    /// </summary>
    /// <param name="element">The expression.</param>
    public static ConstantExpression GetConstantExpression(this JsonElement element)
    {
        // The type must resolve to a real Type, because it becomes the generic argument below.
        var type = element.GetType("type");
        // This binds only to a non-public instance constructor that takes a JsonElement, and it
        // passes the element itself rather than a pre-read value. A result that cannot be cast
        // becomes an ArgumentException.
        return Activator.CreateInstance(
            typeof(ConstantExpression<>).MakeGenericType(type),
            BindingFlags.NonPublic | BindingFlags.Instance,
            null,
            new object[] { element },
            null) as ConstantExpression ?? throw new ArgumentException("type");
    }
    
    /// <summary>
    /// Reads a <see cref="ConstantExpression"/> from the named sub element.
    /// </summary>
    /// <param name="element">The expression.</param>
    /// <param name="propertyName">the property name for the result element</param>
    public static ConstantExpression GetConstantExpression(
        this JsonElement element, 
        string propertyName)
    {
        // The single-element reader is applied to the value found under propertyName.
        return element.GetObject(propertyName, GetConstantExpression);
    }

    /// <summary>
    /// Reads a sequence of <see cref="ConstantExpression"/> from the element array.
    /// </summary>
    /// <param name="element">The JSON array element</param>
    public static IReadOnlyList<ConstantExpression> GetGetConstantExpressionArray(this JsonElement element)
    {
        // Each item of the array is read with the single-element reader.
        return element.GetObjectArray(GetConstantExpression);
    }
    
    
    /// <summary>
    /// Reads a sequence of <see cref="ConstantExpression"/> from the named array in the element.
    /// </summary>
    /// <param name="element">The expression.</param>
    /// <param name="propertyName">the property name for the result element</param>
    public static IReadOnlyList<ConstantExpression> GetGetConstantExpressionArray(
        this JsonElement element, 
        string propertyName)
    {
        // The array under propertyName is read item by item with the single-element reader.
        return element.GetObjectArray(propertyName, GetConstantExpression);
    }
    
    
    /// <summary>
    /// Reads a <see cref="ConstantExpression"/> from the named sub element.
    /// </summary>
    /// <param name="element">The expression.</param>
    /// <param name="propertyName">the property name</param>
    public static ConstantExpression? TryGetConstantExpression(
        this JsonElement element, 
        string propertyName)
    {
        // This has the same reader and lookup as GetConstantExpression, but the result is nullable
        // and comes from TryGetObject.
        return element.TryGetObject(propertyName, GetConstantExpression);
    }

    /// <summary>
    /// Reads a sequence of <see cref="ConstantExpression"/> from the named array in the element.
    /// </summary>
    /// <param name="element">The expression.</param>
    /// <param name="propertyName">the property name</param>
    public static IReadOnlyList<ConstantExpression>? TryGetConstantExpressionArray(
        this JsonElement element, 
        string propertyName)
    {
        // This has the same per-item reader, but the list comes from TryGetObjectArray and may be
        // null.
        return element.TryGetObjectArray(propertyName, GetConstantExpression);
    }
}
