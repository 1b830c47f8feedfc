using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

/// <summary>
/// Provides JSON deserialization helpers for the <see cref="Curve" /> type.
/// </summary>
public static class CurveJsonSerializer
{
    /// <summary>
    /// Creates a <see cref = "Curve" /> instance from a compatible <see cref="JsonElement" /> instance.
    /// </summary>
    /// <remarks>This method performs <b>no</b> validation on the provided <paramref name="element"/>
    /// (e.g. that it is non-null or it potentially contains the correct element set).</remarks>
    /// <param name = "element">A <see cref="JsonElement" /> that contains the data used to instantiate the new instance.</param>
    /// <returns>A new Curve instance derived from one or more elements in the <paramref name="element"/> parameter.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Curve GetCurve(this JsonElement element) => new(element);

    /// <summary>
    /// Creates a <see cref="Curve" /> instance from a compatible <see cref="JsonElement" /> instance
    /// that contains the specified <paramref name="propertyName"/>.
    /// </summary>
    /// <remarks>This method allows <paramref name="element"/> to be <c>null</c>.</remarks>
    /// <param name = "element">A <see cref="JsonElement" /> that contains the data used to instantiate the new instance.</param>
    /// <param name = "propertyName">The name of the property that contains the element data to use in constructing the instance.</param>
    /// <returns>A new Curve instance derived from the element identified by the <paramref name = "propertyName" /> parameter.</returns>
    /// <exception cref="InvalidOperationException">element is <c>null</c>.</exception>
    /// <exception cref="KeyNotFoundException"><paramref name = "propertyName" /> is not found in the element's properties.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Curve GetCurve(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetCurve);

    /// <summary>
    /// Creates a <see cref="Curve" /> instance from a compatible <see cref="JsonElement" /> instance
    /// that contains the specified <paramref name="propertyName" />.
    /// </summary>
    /// <remarks>This method will produce the same result as <see cref="GetCurve(JsonElement, string)" />
    /// if the <paramref name="element"/> contains the <paramref name="propertyName"/> property.</remarks>
    /// <param name = "element">A <see cref="JsonElement" /> that contains the data used to instantiate the new instance.</param>
    /// <param name = "propertyName">The name of the property that contains the element data to use in constructing the instance.</param>
    /// <returns>
    /// A new <see cref="Curve" /> instance derived from the element identified by the
    /// <paramref name = "propertyName" /> parameter; or <c>null</c> if the element or the
    /// specified property doesn't exist.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Curve? TryGetCurve(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetCurve);

    /// <summary>
    /// Creates an array of <see cref = "Curve" /> instances from a compatible
    /// <see cref = "JsonElement" /> array instance.
    /// </summary>
    /// <remarks>This method performs <b>no</b> validation on the provided <paramref name="element"/>
    /// (e.g. that it is non-null or it potentially contains the correct element set).</remarks>
    /// <param name = "element">A <see cref="JsonElement" /> array that contains the data used to instantiate the new instance.</param>
    /// <returns>An array of new <see cref="Curve" /> instances derived from the element parameter.</returns>
    /// <exception cref="InvalidOperationException">The instance is <c>null</c>.</exception>
    /// <exception cref="InvalidOperationException">The instance is not a <see cref="JsonValueKind.Array"/> value.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Curve> GetCurveArray(this JsonElement element) =>
        element.GetObjectArray(GetCurve);

    /// <summary>
    /// Creates an array of <see cref="Curve" /> instances from a compatible
    /// <see cref="JsonElement" /> instance that contains the specified <paramref name = "propertyName" />.
    /// </summary>
    /// <remarks>This method allows <paramref name="element"/> to be <c>null</c>.</remarks>
    /// <param name = "element">A <see cref="JsonElement" /> that contains the data used to instantiate the new instance.</param>
    /// <param name = "propertyName">The name of the property that contains the elements to use in constructing the array.</param>
    /// <returns>An array of new Curve instances derived from the elements identified by the <paramref name = "propertyName" /> parameter.</returns>
    /// <exception cref="InvalidOperationException">The instance is <c>null</c>.</exception>
    /// <exception cref="KeyNotFoundException"><paramref name = "propertyName" /> is not found in the element's properties.</exception>
    /// <exception cref="InvalidOperationException">The property value is not a <see cref="JsonValueKind.Array"/> value.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Curve> GetCurveArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetCurve);

    /// <summary>
    /// Creates a <see cref="Curve" /> array instance from a compatible <see cref="JsonElement" /> instance
    ///         that contains the specified <paramref name="propertyName"/>.
    /// </summary>
    /// <remarks>This method will produce the same result as <see cref="GetCurveArray(JsonElement, string)" />
    /// if <paramref name="element"/> is an array that contains the <paramref name="propertyName"/> property.</remarks>
    /// <param name = "element">A <see cref="JsonElement" /> that contains the data used to instantiate the new array instance.</param>
    /// <param name = "propertyName">The name of the property that contains the elements to use in constructing the array.</param>
    /// <returns>
    /// An array of new <see cref="Curve" /> instances derived from the elements identified by the
    /// <paramref name = "propertyName" /> parameter; or <c>null</c> if the element or
    /// the specified property doesn't exist.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Curve>? TryGetCurveArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetCurve);
}
