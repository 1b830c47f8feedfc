using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Extension methods for deserializing <see cref="MessageState"/> enums from JSON.
/// </summary>
public static class MessageStateJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="MessageState"/> enum value from the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageState GetMessageState(this JsonElement element)
        => element.GetStringEnum<MessageState>();

    /// <summary>
    /// Gets a <see cref="MessageState"/> enum value from a property of the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageState GetMessageState(this JsonElement element, string propertyName)
        => element.GetStringEnum<MessageState>(propertyName);

    /// <summary>
    /// Tries to get a <see cref="MessageState"/> enum value from a property of the current JSON element.
    /// Returns <c>null</c> if the property is missing, null, or an invalid string.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageState? TryGetMessageState(this JsonElement element, string propertyName)
        => element.TryGetStringEnum<MessageState>(propertyName);

    /// <summary>
    /// Gets an array of <see cref="MessageState"/> enum values from the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageState> GetMessageStateArray(this JsonElement element)
        => element.GetStringEnumArray<MessageState>();

    /// <summary>
    /// Gets an array of <see cref="MessageState"/> enum values from a property of the current JSON element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageState> GetMessageStateArray(this JsonElement element, string propertyName)
        => element.GetStringEnumArray<MessageState>(propertyName);

    /// <summary>
    /// Tries to get an array of <see cref="MessageState"/> enum values from a property of the current JSON element.
    /// Returns <c>null</c> if the property is missing, null, or not an array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageState> TryGetMessageStateArray(this JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<MessageState>(propertyName);
}
