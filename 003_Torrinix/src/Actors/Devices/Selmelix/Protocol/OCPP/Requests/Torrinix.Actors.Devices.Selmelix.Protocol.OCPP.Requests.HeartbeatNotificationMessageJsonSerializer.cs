/*
 * Extension methods on JsonElement that turn JSON into HeartbeatNotificationMessage instances,
 * either one at a time or as lists. The overloads without a property name treat the element itself
 * as the message or the array. The overloads with a property name read that property through the
 * shared GetObject and GetObjectArray helpers, passing a factory that calls the internal
 * JsonElement constructor.
 */
using static Torrinix.Text.Json.JsonElementExtensions;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class HeartbeatNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage GetHeartbeatNotificationMessage(this global::System.Text.Json.JsonElement element)
    {
        return new HeartbeatNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage GetHeartbeatNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        // The static lambda captures nothing, so the same factory serves every call.
        return element.GetObject(propertyName, static json => new HeartbeatNotificationMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage? TryGetHeartbeatNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        // The Try variant returns a nullable value, so callers must handle null rather than assume
        // a message.
        return element.TryGetObject(propertyName, static json => new HeartbeatNotificationMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatNotificationMessage> GetHeartbeatNotificationMessageArray(this global::System.Text.Json.JsonElement element)
    {
        // Builds one message per array item through the factory and returns them as a read-only
        // list.
        return element.GetObjectArray(static json => new HeartbeatNotificationMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatNotificationMessage> GetHeartbeatNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static json => new HeartbeatNotificationMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatNotificationMessage>? TryGetHeartbeatNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static json => new HeartbeatNotificationMessage(json));
    }
}
