using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// JSON extension methods for SelmelixAlterGridStateRequest. All overloads end in the internal
/// constructor, which requires isOffGrid, so any object without that field fails whichever method
/// is called.
/// </summary>
public static class SelmelixAlterGridStateRequestJsonSerializer
{
    /// <summary>
    ///     Instantiate a new <see cref="SelmelixAlterGridStateRequest" /> instance with information from a root <see cref="JsonElement" />.
    /// </summary>
    /// <param name="element">The root <see cref="JsonElement" /> from which to construct the new instance.</param>
    /// <returns>A new instance constructed from the characteristics of the provided <see cref="JsonElement" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateRequest GetSelmelixAlterGridStateRequest(this JsonElement element) { return new SelmelixAlterGridStateRequest(element); }

    /// <summary>
    ///     Construct a new instance of <see cref="SelmelixAlterGridStateRequest" /> with information from a named, nested
    ///     <see cref="JsonElement" />
    /// </summary>
    /// <param name="element">The parent (containing) <see cref="JsonElement" />.</param>
    /// <param name="propertyName">The name of the nested <see cref="JsonElement" /> to query.</param>
    /// <returns>
    ///     A new instance of <see cref="SelmelixAlterGridStateRequest" />, populated from the named nested
    ///     <see cref="JsonElement" />.
    /// </returns>
    /// <exception cref="InvalidOperationException">
    ///     If the property isn't found or refers to null (as opposed to specifying a
    ///     value).
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateRequest GetSelmelixAlterGridStateRequest(this JsonElement element, string propertyName) { return element.GetObject(propertyName, GetSelmelixAlterGridStateRequest); }

    /// <summary>
    ///     Construct a new instance of <see cref="SelmelixAlterGridStateRequest" /> with information from a named, nested
    ///     <see cref="JsonElement" />, or return a <see langword="null" /> instance.
    /// </summary>
    /// <param name="element">The parent (containing) <see cref="JsonElement" />.</param>
    /// <param name="propertyName">The name of the nested <see cref="JsonElement" /> to query.</param>
    /// <returns>
    ///     A new instance of <see cref="SelmelixAlterGridStateRequest" />, populated from the named nested
    ///     <see cref="JsonElement" />, or a <see langword="null" /> instance if the nested element doesn't exist.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateRequest? TryGetSelmelixAlterGridStateRequest(this JsonElement element, string propertyName) { return element.TryGetObject(propertyName, GetSelmelixAlterGridStateRequest); }

    /// <summary>
    ///     Create a new <see cref="IReadOnlyList{T}" /> of <see cref="SelmelixAlterGridStateRequest" /> that's populated by the array
    ///     of
    ///     <see cref="JsonElement" /> child elements contained in <paramref name="element" />.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement" />.</param>
    /// <returns>
    ///     An new <see cref="IReadOnlyList{T}" /> that's populated by the array of <see cref="JsonElement" /> child
    ///     elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateRequest> GetSelmelixAlterGridStateRequestArray(this JsonElement element) { return element.GetObjectArray(GetSelmelixAlterGridStateRequest); }

    /// <summary>
    ///     Construct a new <see cref="IReadOnlyList{T}" /> of <see cref="SelmelixAlterGridStateRequest" /> objects with information
    ///     from a
    ///     named, nested <see cref="JsonElement" />
    /// </summary>
    /// <param name="element">The parent (containing) <see cref="JsonElement" />.</param>
    /// <param name="propertyName">The name of the nested <see cref="JsonElement" /> to query.</param>
    /// <returns>
    ///     A new <see cref="IReadOnlyList{T}" /> of <see cref="SelmelixAlterGridStateRequest" />, populated from the named nested
    ///     <see cref="JsonElement" />.
    /// </returns>
    /// <exception cref="InvalidOperationException">
    ///     If the property isn't found or refers to null (as opposed to specifying a
    ///     value).
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateRequest> GetSelmelixAlterGridStateRequestArray(this JsonElement element, string propertyName) { return element.GetObjectArray(propertyName, GetSelmelixAlterGridStateRequest); }

    /// <summary>
    ///     Construct a new <see cref="IReadOnlyList{T}" /> of <see cref="SelmelixAlterGridStateRequest" /> objects with information
    ///     from a
    ///     named, nested <see cref="JsonElement" />, or return a <see langword="null" /> instance.
    /// </summary>
    /// <param name="element">The parent (containing) <see cref="JsonElement" />.</param>
    /// <param name="propertyName">The name of the nested <see cref="JsonElement" /> to query.</param>
    /// <returns>
    ///     A new <see cref="IReadOnlyList{T}" /> of <see cref="SelmelixAlterGridStateRequest" />, populated from the named nested
    ///     <see cref="JsonElement" />, or a <see langword="null" /> instance if the nested element doesn't exist.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateRequest>? TryGetSelmelixAlterGridStateRequestArray(this JsonElement element, string propertyName) { return element.TryGetObjectArray(propertyName, GetSelmelixAlterGridStateRequest); }
}
