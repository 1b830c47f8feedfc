/*
 * Extension methods on JsonElement that produce SetVariablesNotificationMessage objects through
 * its JsonElement constructor. They follow the same overload pattern as the heartbeat serializers:
 * the element itself, a named property, or an array. The named-property forms have Try variants
 * that return nullable results.
 */
using static Torrinix.Text.Json.JsonElementExtensions;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class SetVariablesNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesNotificationMessage GetSetVariablesNotificationMessage(this global::System.Text.Json.JsonElement element)
    {
        // Here the element passed in is itself the message object, so no property lookup takes
        // place.
        return new SetVariablesNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesNotificationMessage GetSetVariablesNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        // GetObject resolves the named property and receives a static factory that captures
        // nothing.
        return element.GetObject(propertyName, static json => new SetVariablesNotificationMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesNotificationMessage? TryGetSetVariablesNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static json => new SetVariablesNotificationMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesNotificationMessage> GetSetVariablesNotificationMessageArray(this global::System.Text.Json.JsonElement element)
    {
        // In this array form without a property name, the element itself is the array.
        return element.GetObjectArray(static json => new SetVariablesNotificationMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesNotificationMessage> GetSetVariablesNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static json => new SetVariablesNotificationMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesNotificationMessage>? TryGetSetVariablesNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        // The list is nullable, so callers must test for null before iterating.
        return element.TryGetObjectArray(propertyName, static json => new SetVariablesNotificationMessage(json));
    }
}
