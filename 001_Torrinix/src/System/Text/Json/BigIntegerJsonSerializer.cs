namespace System.Text.Json;

using System.Collections.Immutable;
using System.Globalization;
using System.Numerics;
using Torrinix.Text.Json;

/// <summary>
/// JSON extensions for <see cref="BigInteger"/> values.
/// </summary>
public static class BigIntegerJsonSerializer
{
    /// <summary>
    /// Gets the <see cref="BigInteger"/> value from the <see cref="JsonElement"/> value.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <returns>The <see cref="BigInteger"/> value.</returns>
    public static BigInteger GetBigInteger(this JsonElement element) => BigInteger.Parse(element.GetString() ?? "00", NumberStyles.HexNumber);

    /// <summary>
    /// Gets a <see cref="BigInteger"/> value from a <see cref="JsonElement"/> property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The result from the JSON property.</returns>
    public static BigInteger GetBigInteger(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetBigInteger);

    /// <summary>
    /// Gets an immutable array of <see cref="BigInteger"/> values.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>An immutable array of <see cref="BigInteger"/> values.</returns>
    public static ImmutableArray<BigInteger> GetBigIntegerArray(this JsonElement element) => element.GetObjectArray(GetBigInteger);

    /// <summary>
    /// Gets an array of <see cref="BigInteger"/> values from a <see cref="JsonElement"/> property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>An <see cref="ImmutableArray{T}"/> result from the JSON property.</returns>
    public static ImmutableArray<BigInteger> GetBigIntegerArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetBigInteger);

    /// <summary>
    /// Gets the try get Big Integer.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The result from the JSON property.</returns>
    public static BigInteger? TryGetBigInteger(this JsonElement element, string propertyName)
        => element.TryGetProperty(propertyName, out JsonElement value) ? GetBigInteger(value) : null;

    /// <summary>
    /// Gets the try get Big Integer Array.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>An <see cref="ImmutableArray{T}"/> result from the JSON property, or null if not present.</returns>
    public static ImmutableArray<BigInteger>? TryGetBigIntegerArray(this JsonElement element, string propertyName)
        => element.TryGetProperty(propertyName, out JsonElement value) ? GetBigIntegerArray(value) : null;
}
