/*
 * Turns JSON into SelmelixUpdateFirmwareNotificationMessage instances by calling its JsonElement
 * constructor. The constructor runs either on the element given or, through static lambdas, on the
 * child property or array entries that a shared helper picks out. Single and array reads each come
 * in a plain form and a Try form, and the Try forms are typed to return null.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// JSON serialization for <see cref="SelmelixUpdateFirmwareNotificationMessage"/>
/// </summary>
public static class SelmelixUpdateFirmwareNotificationMessageJsonSerializer
{
    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixUpdateFirmwareNotificationMessage GetSelmelixUpdateFirmwareNotificationMessage(this JsonElement element)
    {
        // The whole element is the message, and nothing is looked up by name.
        return new SelmelixUpdateFirmwareNotificationMessage(element);
    }

    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixUpdateFirmwareNotificationMessage GetSelmelixUpdateFirmwareNotificationMessage(this JsonElement element, string propertyName)
    {
        // The static lambda captures nothing, so it only forwards the child found under
        // propertyName to the constructor.
        return element.GetObject(propertyName, static e => new SelmelixUpdateFirmwareNotificationMessage(e));
    }

    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixUpdateFirmwareNotificationMessage? TryGetSelmelixUpdateFirmwareNotificationMessage(this JsonElement element, string propertyName)
    {
        // The nullable result is the only difference from the overload above, so check it before
        // use.
        return element.TryGetObject(propertyName, static e => new SelmelixUpdateFirmwareNotificationMessage(e));
    }

    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixUpdateFirmwareNotificationMessage> GetSelmelixUpdateFirmwareNotificationMessageArray(this JsonElement element)
    {
        // Each entry of the element itself becomes one message through the same constructor.
        return element.GetObjectArray(static e => new SelmelixUpdateFirmwareNotificationMessage(e));
    }

    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixUpdateFirmwareNotificationMessage> GetSelmelixUpdateFirmwareNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Entries come from the named property instead of from the element itself.
        return element.GetObjectArray(propertyName, static e => new SelmelixUpdateFirmwareNotificationMessage(e));
    }

    /// <inheritdoc cref="SelmelixUpdateFirmwareNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixUpdateFirmwareNotificationMessage>? TryGetSelmelixUpdateFirmwareNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Per its nullable return type, this may give null rather than a list.
        return element.TryGetObjectArray(propertyName, static e => new SelmelixUpdateFirmwareNotificationMessage(e));
    }


}
