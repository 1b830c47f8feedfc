using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Graph.Requests;

#nullable enable

/// <summary>
/// Represents a Json Deserializer for GraphResourceRequest objects
/// </summary>
public static class GraphResourceRequestJsonSerializer
{
    /// <summary>
    ///     Returns a strongly typed object from a Json element.
    /// </summary>
    /// <param name="element">source Json element</param>
    /// <returns>
    ///     A <seealso cref="GraphResourceRequest">GraphResourceRequest</seealso>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphResourceRequest GetGraphResourceRequest(this JsonElement element)
        => new(element);

    /// <summary>
    ///     Returns a strongly typed object from a Json element.
    /// </summary>
    /// <param name="element">source Json element</param>
    /// <param name="propertyName">property name of source Json element</param>
    /// <returns>
    ///     <see cref="GraphResourceRequest">GraphResourceRequest properency value</see>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphResourceRequest? GetGraphResourceRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static e => new GraphResourceRequest(e));

    /// <summary>
    ///     Tries to return the value of an element from a Json element.
    /// </summary>
    /// <param name="element">source Json element</param>
    /// <param name="propertyName">property name of source Json element</param>
    /// <returns>
    ///     <seealso cref="GraphResourceRequest">GraphResourceRequest properency value</seealso>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphResourceRequest? TryGetGraphResourceRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static e => new GraphResourceRequest(e));

    /// <summary>
    ///     Returns a strongly typed array from a Json element.
    /// </summary>
    /// <param name="element">source Json element</param>
    /// <returns>
    ///     A <seealso cref="IReadOnlyList{GraphResourceRequest}">IReadOnlyList?&lt;GraphResourceRequest&gt;</seealso>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphResourceRequest>? GetGraphResourceRequestArray(this JsonElement element)
        => element.GetObjectArray(static e => new GraphResourceRequest(e));

    /// <summary>
    ///     Returns a strongly typed array from a Json element.
    /// </summary>
    /// <param name="element">source Json element</param>
    /// <param name="propertyName">property name of source Json element</param>
    /// <returns>
    ///     <see cref="IReadOnlyList{GraphResourceRequest}">IReadOnlyList?&lt;GraphResourceRequest&gt;</see> value
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphResourceRequest>? GetGraphResourceRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static e => new GraphResourceRequest(e));

    /// <summary>
    ///     Tries to return an array from a Json element.
    /// </summary>
    /// <param name="element">source Json element</param>
    /// <param name="propertyName">property name of source Json element</param>
    /// <returns>
    ///     <see cref="IReadOnlyList{GraphResourceRequest}">IReadOnlyList?&lt;GraphResourceRequest&gt;</see> value
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphResourceRequest?>? TryGetGraphResourceRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static e => new GraphResourceRequest(e));
}
