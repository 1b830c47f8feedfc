/*
 * Extension methods that read SelmelixControlCleanDataNotificationMessage values out of a
 * JsonElement. The parameterless overload calls the internal JSON constructor directly. Every
 * property-name or array overload passes that same overload to a Torrinix.Text.Json helper as the
 * per-item factory, so all parsing ends in the one constructor.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixControlCleanDataNotificationMessageJsonSerializer
{
    // Single Constructor/Factory
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataNotificationMessage GetSelmelixControlCleanDataNotificationMessage(this JsonElement element) => new SelmelixControlCleanDataNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataNotificationMessage GetSelmelixControlCleanDataNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixControlCleanDataNotificationMessage);

    /// <summary>
    /// Try variants return a nullable result, while the Get variants declare a non-null one. How a
    /// missing property is handled is left to TryGetObject and GetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataNotificationMessage? TryGetSelmelixControlCleanDataNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixControlCleanDataNotificationMessage);

    /// <summary>
    /// Applies the factory to the items of element itself; the next overload first looks up
    /// propertyName and reads the array from there.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataNotificationMessage> GetSelmelixControlCleanDataNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetSelmelixControlCleanDataNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataNotificationMessage> GetSelmelixControlCleanDataNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixControlCleanDataNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataNotificationMessage>? TryGetSelmelixControlCleanDataNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixControlCleanDataNotificationMessage);

}
