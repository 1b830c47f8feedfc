using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Contains convenience operations for reading a <see cref="MethodCallExpression"/>
/// from a <see cref="JsonElement"/>, either at root or when present in another.
/// </summary>
public static class MethodCallExpressionJsonSerializer
{
    /// <summary>
    /// Returns the <see cref="MethodCallExpression"/> graph from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the <see cref="MethodCallExpression"/> graph.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MethodCallExpression GetMethodCallExpression(this JsonElement element)
        => new(element);

    /// <summary>
    /// Returns the <see cref="MethodCallExpression"/> graph from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the <see cref="MethodCallExpression"/> graph.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MethodCallExpression GetMethodCallExpression(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetMethodCallExpression);

    /// <summary>
    /// Returns the optional <see cref="MethodCallExpression"/> graph from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the <see cref="MethodCallExpression"/> graph.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>The deserialized object if present, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MethodCallExpression? TryGetMethodCallExpression(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetMethodCallExpression);
    /// <summary>
    /// Returns an array of <see cref="MethodCallExpression"/> graphs from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the array of <see cref="MethodCallExpression"/> graphs.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MethodCallExpression> GetMethodCallExpressionArray(this JsonElement element)
        => element.GetObjectArray(GetMethodCallExpression);

    /// <summary>
    /// Returns an array of <see cref="MethodCallExpression"/> graphs from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the array of <see cref="MethodCallExpression"/> graphs.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MethodCallExpression> GetMethodCallExpressionArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetMethodCallExpression);

    /// <summary>
    /// Returns an optional array of <see cref="MethodCallExpression"/> graphs from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the array of <see cref="MethodCallExpression"/> graphs.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>The deserialized object if present, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MethodCallExpression>? TryGetMethodCallExpressionArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetMethodCallExpression);
}
