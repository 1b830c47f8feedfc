using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Static extension helpers that read ExistsNotificationMessage values from System.Text.Json
/// elements, following the same pattern as the request serializers.
/// </summary>
public static class ExistsNotificationMessageJsonSerializer
{
    
    #region System.Text.Json

    /// <summary>
    /// Deserialization from Json to <see cref="ExistsNotificationMessage"/>
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsNotificationMessage GetExistsNotificationMessage(this JsonElement element)
    {
        // The internal JSON constructor does all of the work by passing the element to the
        // NotificationMessage base.
        return new ExistsNotificationMessage(element);
    }

    /// <summary>
    /// Deserialization to <see cref="ExistsNotificationMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/> where its property is matching to PropertyName.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsNotificationMessage GetExistsNotificationMessage(this JsonElement element, string propertyName)
    {
        // This delegates to GetObject for the named property and uses the single-element converter
        // above for the value.
        return element.GetObject(propertyName, GetExistsNotificationMessage);
    }
    
    /// <summary>
    /// Tries deserialization to <see cref="ExistsNotificationMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/> where its property is matching to PropertyName or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsNotificationMessage? TryGetExistsNotificationMessage(this JsonElement element, string propertyName)
    {
        // Returns null when TryGetObject does not produce an item for propertyName.
        return element.TryGetObject(propertyName, GetExistsNotificationMessage);
    }

    /// <summary>
    /// Deserialization to array of <see cref="ExistsNotificationMessage"/> from Json element.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <returns>The <see cref="ExistsNotificationMessage"/> items of the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ExistsNotificationMessage> GetExistsNotificationMessageArray(this JsonElement element)
    {
        // The element itself is read as the array, with each item converted by
        // GetExistsNotificationMessage.
        return element.GetObjectArray(GetExistsNotificationMessage);
    }

    /// <summary>
    /// Deserialization to array of <see cref="ExistsNotificationMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/> where its property is matching to PropertyName.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ExistsNotificationMessage> GetExistsNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // The array is read from the named property, and each of its items is converted
        // separately.
        return element.GetObjectArray(propertyName, GetExistsNotificationMessage);
    }

    /// <summary>
    /// Tries deserialization to <see cref="ExistsNotificationMessage"/> from Json element at PropertyName.
    /// </summary>
    /// <param name="element">The json doc element.</param>
    /// <param name="propertyName">The json element property name.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/> where its property is matching to PropertyName or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ExistsNotificationMessage>? TryGetExistsNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // The result may be null, so callers must check it before enumerating.
        return element.TryGetObjectArray(propertyName, GetExistsNotificationMessage);
    }
    #endregion
}
