using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Contains convenience operations for reading a <see cref="ConvertExpression"/>
/// from a <see cref="JsonElement"/>, either at root or when present in another.
/// </summary>
public static class ConvertExpressionJsonSerializer
{
    /// <summary>
    /// Returns the <see cref="ConvertExpression"/> graph from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the <see cref="ConvertExpression"/> graph.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConvertExpression GetConvertExpression(this JsonElement element)
        => new(element);

    /// <summary>
    /// Returns the <see cref="ConvertExpression"/> graph from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the <see cref="ConvertExpression"/> graph.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConvertExpression GetConvertExpression(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetConvertExpression);

    /// <summary>
    /// Returns the optional <see cref="ConvertExpression"/> graph from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the <see cref="ConvertExpression"/> graph.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>The deserialized object if present, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConvertExpression? TryGetConvertExpression(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetConvertExpression);
    /// <summary>
    /// Returns an array of <see cref="ConvertExpression"/> graphs from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the array of <see cref="ConvertExpression"/> graphs.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConvertExpression> GetConvertExpressionArray(this JsonElement element)
        => element.GetObjectArray(GetConvertExpression);

    /// <summary>
    /// Returns an array of <see cref="ConvertExpression"/> graphs from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the array of <see cref="ConvertExpression"/> graphs.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConvertExpression> GetConvertExpressionArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetConvertExpression);

    /// <summary>
    /// Returns an optional array of <see cref="ConvertExpression"/> graphs from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the array of <see cref="ConvertExpression"/> graphs.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>The deserialized object if present, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConvertExpression>? TryGetConvertExpressionArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetConvertExpression);
}
