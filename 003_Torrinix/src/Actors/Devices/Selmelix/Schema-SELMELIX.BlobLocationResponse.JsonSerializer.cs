using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// JSON extension methods for BlobLocationResponse. Every overload funnels into the internal
/// JsonElement constructor, so a missing location field fails the same way whichever entry point is
/// used.
/// </summary>
public static class BlobLocationResponseJsonSerializer
{
    /// <summary>
    ///     Instantiate a new <see cref="BlobLocationResponse" /> instance with information from a root <see cref="JsonElement" />.
    /// </summary>
    /// <param name="element">The root <see cref="JsonElement" /> from which to construct the new instance.</param>
    /// <returns>A new instance constructed from the characteristics of the provided <see cref="JsonElement" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BlobLocationResponse GetBlobLocationResponse(this JsonElement element) { return new BlobLocationResponse(element); }

    /// <summary>
    ///     Construct a new instance of <see cref="BlobLocationResponse" /> with information from a named, nested
    ///     <see cref="JsonElement" />
    /// </summary>
    /// <param name="element">The parent (containing) <see cref="JsonElement" />.</param>
    /// <param name="propertyName">The name of the nested <see cref="JsonElement" /> to query.</param>
    /// <returns>A new instance of <see cref="BlobLocationResponse" />, populated from the named nested <see cref="JsonElement" />.</returns>
    /// <exception cref="InvalidOperationException">
    ///     If the property isn't found or refers to null (as opposed to specifying a
    ///     value).
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BlobLocationResponse GetBlobLocationResponse(this JsonElement element, string propertyName) { return element.GetObject(propertyName, GetBlobLocationResponse); }

    /// <summary>
    ///     Construct a new instance of <see cref="BlobLocationResponse" /> with information from a named, nested
    ///     <see cref="JsonElement" />, or return a <see langword="null" /> instance.
    /// </summary>
    /// <param name="element">The parent (containing) <see cref="JsonElement" />.</param>
    /// <param name="propertyName">The name of the nested <see cref="JsonElement" /> to query.</param>
    /// <returns>
    ///     A new instance of <see cref="BlobLocationResponse" />, populated from the named nested
    ///     <see cref="JsonElement" />, or a <see langword="null" /> instance if the nested element doesn't exist.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BlobLocationResponse? TryGetBlobLocationResponse(this JsonElement element, string propertyName) { return element.TryGetObject(propertyName, GetBlobLocationResponse); }

    /// <summary>
    ///     Create a new <see cref="IReadOnlyList{T}" /> of <see cref="BlobLocationResponse" /> that's populated by the array of
    ///     <see cref="JsonElement" /> child elements contained in <paramref name="element" />.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" />.</param>
    /// <returns>
    ///     An new <see cref="IReadOnlyList{T}" /> that's populated by the array of <see cref="JsonElement" /> child
    ///     elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BlobLocationResponse> GetBlobLocationResponseArray(this JsonElement element) { return element.GetObjectArray(GetBlobLocationResponse); }

    /// <summary>
    ///     Construct a new <see cref="IReadOnlyList{T}" /> of <see cref="BlobLocationResponse" /> objects with information from a
    ///     named, nested <see cref="JsonElement" />
    /// </summary>
    /// <param name="element">The parent (containing) <see cref="JsonElement" />.</param>
    /// <param name="propertyName">The name of the nested <see cref="JsonElement" /> to query.</param>
    /// <returns>
    ///     A new <see cref="IReadOnlyList{T}" /> of <see cref="BlobLocationResponse" />, populated from the named nested
    ///     <see cref="JsonElement" />.
    /// </returns>
    /// <exception cref="InvalidOperationException">
    ///     If the property isn't found or refers to null (as opposed to specifying a
    ///     value).
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BlobLocationResponse> GetBlobLocationResponseArray(this JsonElement element, string propertyName) { return element.GetObjectArray(propertyName, GetBlobLocationResponse); }

    /// <summary>
    ///     Construct a new <see cref="IReadOnlyList{T}" /> of <see cref="BlobLocationResponse" /> objects with information from a
    ///     named, nested <see cref="JsonElement" />, or return a <see langword="null" /> instance.
    /// </summary>
    /// <param name="element">The parent (containing) <see cref="JsonElement" />.</param>
    /// <param name="propertyName">The name of the nested <see cref="JsonElement" /> to query.</param>
    /// <returns>
    ///     A new <see cref="IReadOnlyList{T}" /> of <see cref="BlobLocationResponse" />, populated from the named nested
    ///     <see cref="JsonElement" />, or a <see langword="null" /> instance if the nested element doesn't exist.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BlobLocationResponse>? TryGetBlobLocationResponseArray(this JsonElement element, string propertyName) { return element.TryGetObjectArray(propertyName, GetBlobLocationResponse); }
}
