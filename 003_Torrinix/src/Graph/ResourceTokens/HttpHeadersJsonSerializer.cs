/*
 * Turns a JsonElement, or one named property of it, into an HttpHeaders record or a read-only list
 * of them. Every method ends in the internal HttpHeaders(JsonElement) constructor. Property
 * selection and array walking are left to the shared GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers.
 */
using System.Text.Json;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Torrinix.Graph.ResourceTokens;

public static class HttpHeadersJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpHeaders GetHttpHeaders(this JsonElement element)
    {
        return new HttpHeaders(element);
    }

    /// <summary>
    /// The static lambda captures nothing, so no closure is allocated per call. The helper picks
    /// the property and hands its value to the constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpHeaders GetHttpHeaders(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, static (element) => new HttpHeaders(element));
    }

    /// <summary>
    /// Unlike the Get form above, this returns a nullable result. Which inputs count as absent is
    /// decided by TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpHeaders? TryGetHttpHeaders(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static (element) => new HttpHeaders(element));
    }

    /// <summary>
    /// Treats the element itself as the array and builds one record per item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpHeaders> GetHttpHeadersArray(this JsonElement element)
    {
        return element.GetObjectArray((element) => new HttpHeaders(element));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpHeaders> GetHttpHeadersArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static (element) => new HttpHeaders(element));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpHeaders>? TryGetHttpHeadersArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static (element) => new HttpHeaders(element));
    }
}
