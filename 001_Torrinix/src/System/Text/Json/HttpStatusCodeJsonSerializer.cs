namespace System.Text.Json;

using System.Collections.Immutable;
using System.Net;
using Torrinix.Text.Json;

/// <summary>
/// JSON extensions for <see cref="HttpStatusCode"/> values.
/// </summary>
public static class HttpStatusCodeJsonSerializer
{
    /// <summary>
    /// Gets the HTTP status code.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <returns>The <see cref="HttpStatusCode"/> value.</returns>
    public static HttpStatusCode GetHttpStatusCode(this JsonElement element) => element.GetEnum<HttpStatusCode>();

    /// <summary>
    /// Gets a <see cref="HttpStatusCode"/> value from a <see cref="JsonElement"/> property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The result from the JSON property.</returns>
    public static HttpStatusCode GetHttpStatusCode(this JsonElement element, string propertyName) => element.GetEnum<HttpStatusCode>(propertyName);

    /// <summary>
    /// Gets an array of HTTP status codes.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>An array of <see cref="HttpStatusCode"/> values.</returns>
    public static ImmutableArray<HttpStatusCode> GetHttpStatusCodeArray(this JsonElement element) => element.GetEnumArray<HttpStatusCode>();

    /// <summary>
    /// Gets an array of <see cref="HttpStatusCode"/> values from a <see cref="JsonElement"/> property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>An <see cref="ImmutableArray{T}"/> result from the JSON property.</returns>
    public static ImmutableArray<HttpStatusCode> GetHttpStatusCodeArray(this JsonElement element, string propertyName) => element.GetEnumArray<HttpStatusCode>(propertyName);

    /// <summary>
    /// Safely writes the <see cref="HttpStatusCode"/> enumeration member name value.
    /// </summary>
    /// <param name="writer">The writer to append.</param>
    /// <param name="propertyName">The name of the enum property.</param>
    /// <param name="value">The enum member value.</param>
    public static void SafeWriteHttpStatusCode(this Utf8JsonWriter writer, string propertyName, HttpStatusCode? value) => writer.SafeWriteEnum(propertyName, value);

    /// <summary>
    /// Gets the try get HTTP status code.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The result from the JSON property or null.</returns>
    public static HttpStatusCode? TryGetHttpStatusCode(this JsonElement element, string propertyName) => element.TryGetEnum<HttpStatusCode>(propertyName);

    /// <summary>
    /// Gets the try get HTTP status code array.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>An <see cref="ImmutableArray{T}"/> result from the JSON property or null if not present.</returns>
    public static ImmutableArray<HttpStatusCode>? TryGetHttpStatusCodeArray(this JsonElement element, string propertyName)
        => element.TryGetEnumArray<HttpStatusCode>(propertyName);

    /// <summary>
    /// Writes the HTTP status code member name value.
    /// </summary>
    /// <param name="writer">The writer to append.</param>
    /// <param name="propertyName">The name of the enum property.</param>
    /// <param name="value">The enum member value.</param>
    public static void WriteHttpStatusCode(this Utf8JsonWriter writer, string propertyName, HttpStatusCode value) => writer.WriteEnum(propertyName, value);
}
