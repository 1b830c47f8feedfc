/*
 * Extension methods that read LogStatusNotificationRequestMessage instances from JsonElement
 * values, as one object or as a list, from the element itself or from a named property. Every path
 * reaches the internal JSON constructor. That constructor in turn reads the nested "request"
 * property, so a successful read also depends on that property.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class LogStatusNotificationRequestMessageJsonSerializer {
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static LogStatusNotificationRequestMessage GetLogStatusNotificationRequestMessage(this JsonElement element) => new LogStatusNotificationRequestMessage(element);

/// <summary>
/// Looks up propertyName through GetObject and reads whatever that yields with the overload above.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static LogStatusNotificationRequestMessage GetLogStatusNotificationRequestMessage(this JsonElement element, string propertyName) => element.GetObject<LogStatusNotificationRequestMessage>(propertyName, GetLogStatusNotificationRequestMessage);

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static LogStatusNotificationRequestMessage? TryGetLogStatusNotificationRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject<LogStatusNotificationRequestMessage>(propertyName, GetLogStatusNotificationRequestMessage);

/// <summary>
/// Reads element itself as the array, applying the single-object overload to each item.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<LogStatusNotificationRequestMessage> GetLogStatusNotificationRequestMessageArray(this JsonElement element) => element.GetObjectArray<LogStatusNotificationRequestMessage>(GetLogStatusNotificationRequestMessage);

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<LogStatusNotificationRequestMessage> GetLogStatusNotificationRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray<LogStatusNotificationRequestMessage>(propertyName, GetLogStatusNotificationRequestMessage);

/// <summary>
/// Nullable counterpart of the list overload above; TryGetObjectArray decides when it yields null.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<LogStatusNotificationRequestMessage>? TryGetLogStatusNotificationRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<LogStatusNotificationRequestMessage>(propertyName, GetLogStatusNotificationRequestMessage);
}
