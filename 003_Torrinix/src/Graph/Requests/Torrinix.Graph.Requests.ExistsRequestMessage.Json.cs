using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Static extension helpers that read ExistsRequestMessage values from System.Text.Json elements,
/// either from the element itself or from one of its named properties.
/// </summary>
public static class ExistsRequestMessageJsonSerializer
{
    
    #region System.Text.Json

    /// <summary>
    /// Deserialization from Json to <see cref="ExistsRequestMessage"/>
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <returns>A <see cref="ExistsRequestMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsRequestMessage GetExistsRequestMessage(this JsonElement element)
    {
        // The whole element is passed to the internal constructor, so every entry point below ends
        // up in this one place.
        return new ExistsRequestMessage(element);
    }

    /// <summary>
    /// Deserialization to <see cref="ExistsRequestMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="ExistsRequestMessage"/> where its property is matching to PropertyName.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsRequestMessage GetExistsRequestMessage(this JsonElement element, string propertyName)
    {
        // Reading the named property is left to the shared GetObject helper, and this overload
        // only supplies the converter for a single item.
        return element.GetObject(propertyName, GetExistsRequestMessage);
    }
    
    /// <summary>
    /// Tries deserialization to <see cref="ExistsRequestMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="ExistsRequestMessage"/> where its property is matching to PropertyName or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsRequestMessage? TryGetExistsRequestMessage(this JsonElement element, string propertyName)
    {
        // Unlike GetExistsRequestMessage with a property name, this returns null when TryGetObject
        // finds nothing to convert.
        return element.TryGetObject(propertyName, GetExistsRequestMessage);
    }

    /// <summary>
    /// Deserialization to array of <see cref="ExistsRequestMessage"/> from Json element.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <returns>The <see cref="ExistsRequestMessage"/> items of the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ExistsRequestMessage> GetExistsRequestMessageArray(this JsonElement element)
    {
        // The element itself is treated as the array, and every item in it goes through the
        // single-item converter.
        return element.GetObjectArray(GetExistsRequestMessage);
    }

    /// <summary>
    /// Deserialization to array of <see cref="ExistsRequestMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="ExistsRequestMessage"/> where its property is matching to PropertyName.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ExistsRequestMessage> GetExistsRequestMessageArray(this JsonElement element, string propertyName)
    {
        // The array is read from the named property rather than from the element itself, and each
        // item is converted in turn.
        return element.GetObjectArray(propertyName, GetExistsRequestMessage);
    }

    /// <summary>
    /// Tries deserialization to <see cref="ExistsRequestMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="ExistsRequestMessage"/> where its property is matching to PropertyName or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ExistsRequestMessage>? TryGetExistsRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Returns null in place of a list whenever TryGetObjectArray yields none, so callers have
        // to check for null before enumerating.
        return element.TryGetObjectArray(propertyName, GetExistsRequestMessage);
    }
    #endregion
}
