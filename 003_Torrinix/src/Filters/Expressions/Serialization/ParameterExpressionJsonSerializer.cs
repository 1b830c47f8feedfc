using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Contains convenience operations for reading a <see cref="ParameterExpression"/>
/// from a <see cref="JsonElement"/>, either at root or when present in another.
/// </summary>
public static class ParameterExpressionJsonSerializer
{
    /// <summary>
    /// Returns the <see cref="ParameterExpression"/> graph from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the <see cref="ParameterExpression"/> graph.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ParameterExpression GetParameterExpression(this JsonElement element)
        => new(element);

    /// <summary>
    /// Returns the <see cref="ParameterExpression"/> graph from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the <see cref="ParameterExpression"/> graph.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ParameterExpression GetParameterExpression(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetParameterExpression);

    /// <summary>
    /// Returns the optional <see cref="ParameterExpression"/> graph from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the <see cref="ParameterExpression"/> graph.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>The deserialized object if present, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ParameterExpression? TryGetParameterExpression(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetParameterExpression);
    /// <summary>
    /// Returns an array of <see cref="ParameterExpression"/> graphs from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the array of <see cref="ParameterExpression"/> graphs.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ParameterExpression> GetParameterExpressionArray(this JsonElement element)
        => element.GetObjectArray(GetParameterExpression);

    /// <summary>
    /// Returns an array of <see cref="ParameterExpression"/> graphs from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the array of <see cref="ParameterExpression"/> graphs.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ParameterExpression> GetParameterExpressionArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetParameterExpression);

    /// <summary>
    /// Returns an optional array of <see cref="ParameterExpression"/> graphs from the specified
    /// <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The element containing the array of <see cref="ParameterExpression"/> graphs.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>The deserialized object if present, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ParameterExpression>? TryGetParameterExpressionArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetParameterExpression);
}
