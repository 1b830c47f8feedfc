namespace Torrinix.Actors.Responses;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

/// <summary>
/// Extension methods for serializing and deserializing <see cref="DisconnectedResponseMessage"/> instances.
/// </summary>
public static class DisconnectedResponseMessageJsonSerializer
{
    /// <summary>
    /// Deserializes the provided JSON element into a <see cref="DisconnectedResponseMessage"/> instance.
    /// </summary>
    /// <param name="element">The JSON element to serialize.</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> instance.</returns>
    /// <exception cref="InvalidOperationException">If required JSON object members are missing,</exception>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static DisconnectedResponseMessage GetDisconnectedResponseMessage (this JsonElement element)
    {
        // The element must be the message object itself; any check for required members, and the
        // exception thrown when they are missing, happens in the internal constructor rather than
        // here.
        return new DisconnectedResponseMessage (element);
    }
    /// <summary>
    /// Deserializes the specified JSON property of the provided JSON object element into a <see cref="DisconnectedResponseMessage"/> instance.
    /// </summary>
    /// <param name="element">The JSON element containing the target property to serialize.</param>
    /// <param name="propertyName">The JSON object logical name.</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> instance.</returns>
    /// <exception cref="InvalidOperationException">If required JSON object members are missing,</exception>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static DisconnectedResponseMessage GetDisconnectedResponseMessage (this JsonElement element, string propertyName)
    {
        // The property lookup is done by GetObject, and this single-argument overload is passed as
        // the converter, so the JSON and property paths always share one way of building the
        // message.
        return element.GetObject (propertyName, GetDisconnectedResponseMessage);
    }

    /// <summary>
    /// Deserializes the specified JSON property of the provided JSON object element into a <see cref="DisconnectedResponseMessage"/> instance.
    /// </summary>
    /// <param name="element">The JSON element containing the target property to serialize.</param>
    /// <param name="propertyName">The JSON object logical name.</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> instance, or null.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static DisconnectedResponseMessage? TryGetDisconnectedResponseMessage (this JsonElement element, string propertyName)
    {
        // Unlike the overload above, this one returns null rather than throwing, with the lookup
        // and the null handling left to TryGetObject.
        return element.TryGetObject (propertyName, GetDisconnectedResponseMessage);
    }

    /// <summary>
    /// Deserializes the provided JSON element, assumed to be an array, into an array of <see cref="DisconnectedResponseMessage"/> instances.
    /// </summary>
    /// <param name="element">The JSON array element to serialize.</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> array.</returns>
    /// <exception cref="InvalidOperationException">If required JSON object members are missing,</exception>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectedResponseMessage> GetDisconnectedResponseMessageArray (this JsonElement element)
    {
        // The element must already be the JSON array; each item goes through the single-element
        // converter, so a missing required member in any item affects the whole call.
        return element.GetObjectArray (GetDisconnectedResponseMessage);
    }
    /// <summary>
    /// Deserializes the specified JSON property of the provided JSON object element, assumed to be an array, into an array of <see cref="DisconnectedResponseMessage"/> instances.
    /// </summary>
    /// <param name="element">The JSON element containing the target property to serialize.</param>
    /// <param name="propertyName">The JSON object logical name.</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> array.</returns>
    /// <exception cref="InvalidOperationException">If required JSON object members are missing,</exception>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectedResponseMessage> GetDisconnectedResponseMessageArray (this JsonElement element, string propertyName)
    {
        // This is the same per-item conversion as the array overload above, but it first selects
        // the named property, which must hold the array.
        return element.GetObjectArray (propertyName, GetDisconnectedResponseMessage);
    }

    /// <summary>
    /// Deserializes the specified JSON property of the provided JSON object element, assumed to be an array,
    /// into an array of <see cref="DisconnectedResponseMessage"/> instances.
    /// </summary>
    /// <param name="element">The JSON element containing the target property to serialize.</param>
    /// <param name="propertyName">The JSON object logical name.</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> array, or null.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectedResponseMessage>? TryGetDisconnectedResponseMessageArray (this JsonElement element, string propertyName)
    {
        // This returns null instead of a list, with the exact conditions decided by
        // TryGetObjectArray; the item conversion is the same as for the other overloads.
        return element.TryGetObjectArray (propertyName, GetDisconnectedResponseMessage);
    }
}
