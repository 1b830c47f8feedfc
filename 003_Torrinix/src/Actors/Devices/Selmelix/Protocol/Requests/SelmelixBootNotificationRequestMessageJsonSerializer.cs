/*
 * Public JSON entry points for SelmelixBootNotificationRequestMessage, whose JsonElement
 * constructor is internal. Each extension method either calls that constructor directly or hands
 * it, as a static lambda, to a shared helper that finds a named property or walks an array. The
 * constructor then reads the nested boot request from the "request" property.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// JSON serialization for <see cref="SelmelixBootNotificationRequestMessage"/>
/// </summary>
public static class SelmelixBootNotificationRequestMessageJsonSerializer
{
    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixBootNotificationRequestMessage GetSelmelixBootNotificationRequestMessage(this JsonElement element)
    {
        // The element itself is treated as the message object. The constructor pulls the boot
        // request from its "request" property and passes the whole element to the base type.
        return new SelmelixBootNotificationRequestMessage(element);
    }

    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixBootNotificationRequestMessage GetSelmelixBootNotificationRequestMessage(this JsonElement element, string propertyName)
    {
        // The static lambda cannot capture state, so it only forwards the child found under
        // propertyName to the constructor.
        return element.GetObject(propertyName, static e => new SelmelixBootNotificationRequestMessage(e));
    }

    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixBootNotificationRequestMessage? TryGetSelmelixBootNotificationRequestMessage(this JsonElement element, string propertyName)
    {
        // This is the same lookup as the overload above, but the nullable return lets the helper
        // hand back null instead of a message.
        return element.TryGetObject(propertyName, static e => new SelmelixBootNotificationRequestMessage(e));
    }

    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixBootNotificationRequestMessage> GetSelmelixBootNotificationRequestMessageArray(this JsonElement element)
    {
        // The element itself is read as the collection, and each entry is built through the same
        // constructor.
        return element.GetObjectArray(static e => new SelmelixBootNotificationRequestMessage(e));
    }

    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixBootNotificationRequestMessage> GetSelmelixBootNotificationRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Entries come from the named property rather than from the element itself.
        return element.GetObjectArray(propertyName, static e => new SelmelixBootNotificationRequestMessage(e));
    }

    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixBootNotificationRequestMessage>? TryGetSelmelixBootNotificationRequestMessageArray(this JsonElement element, string propertyName)
    {
        // This nullable counterpart of the named-property array read may yield null instead of a
        // list, so callers should check before iterating.
        return element.TryGetObjectArray(propertyName, static e => new SelmelixBootNotificationRequestMessage(e));
    }


}
