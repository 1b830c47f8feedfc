using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Static extension helpers that read QueryRequestMessage values from System.Text.Json elements,
/// either from the element itself or from a named property.
/// </summary>
public static class QueryRequestMessageJsonSerializer
{
    
    #region System.Text.Json

    /// <summary>
    /// Deserialization from Json to <see cref="QueryRequestMessage"/>
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <returns>A <see cref="QueryRequestMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QueryRequestMessage GetQueryRequestMessage(this JsonElement element)
    {
        // The internal constructor reads the "request" property of this element as the graph query
        // before the base class reads the rest.
        return new QueryRequestMessage(element);
    }

    /// <summary>
    /// Deserialization to <see cref="QueryRequestMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="QueryRequestMessage"/> where its property is matching to PropertyName.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QueryRequestMessage GetQueryRequestMessage(this JsonElement element, string propertyName)
    {
        // The named property is handed to GetObject, and its value is converted with
        // GetQueryRequestMessage.
        return element.GetObject(propertyName, GetQueryRequestMessage);
    }
    
    /// <summary>
    /// Tries deserialization to <see cref="QueryRequestMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="QueryRequestMessage"/> where its property is matching to PropertyName or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QueryRequestMessage? TryGetQueryRequestMessage(this JsonElement element, string propertyName)
    {
        // Returns null when TryGetObject does not produce an item for propertyName.
        return element.TryGetObject(propertyName, GetQueryRequestMessage);
    }

    /// <summary>
    /// Deserialization to array of <see cref="QueryRequestMessage"/> from Json element.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <returns>The <see cref="QueryRequestMessage"/> items of the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QueryRequestMessage> GetQueryRequestMessageArray(this JsonElement element)
    {
        // The element itself is the array, and each item in it must contain a "request" property
        // for the constructor to read.
        return element.GetObjectArray(GetQueryRequestMessage);
    }

    /// <summary>
    /// Deserialization to array of <see cref="QueryRequestMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="QueryRequestMessage"/> where its property is matching to PropertyName.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QueryRequestMessage> GetQueryRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Reads the array found at propertyName and converts each of its items.
        return element.GetObjectArray(propertyName, GetQueryRequestMessage);
    }

    /// <summary>
    /// Tries deserialization to <see cref="QueryRequestMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="QueryRequestMessage"/> where its property is matching to PropertyName or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QueryRequestMessage>? TryGetQueryRequestMessageArray(this JsonElement element, string propertyName)
    {
        // A null result comes from TryGetObjectArray and must be handled before enumerating.
        return element.TryGetObjectArray(propertyName, GetQueryRequestMessage);
    }
    #endregion
}
