/*
 * JsonElement extension methods that build HeartbeatRequestMessage objects through its internal
 * JSON constructor, which also parses the nested "request" property. The overloads differ only in
 * where the JSON sits: the element itself, a named property, or an array. The Try forms return
 * nullable results.
 */
using static Torrinix.Text.Json.JsonElementExtensions;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class HeartbeatRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage GetHeartbeatRequestMessage(this global::System.Text.Json.JsonElement element)
    {
        return new HeartbeatRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage GetHeartbeatRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        // The lookup of the named property is left to GetObject; the static factory only
        // constructs the message.
        return element.GetObject(propertyName, static json => new HeartbeatRequestMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage? TryGetHeartbeatRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static json => new HeartbeatRequestMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatRequestMessage> GetHeartbeatRequestMessageArray(this global::System.Text.Json.JsonElement element)
    {
        // The factory builds one message per array item, and each item's constructor reads its own
        // "request" child.
        return element.GetObjectArray(static json => new HeartbeatRequestMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatRequestMessage> GetHeartbeatRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static json => new HeartbeatRequestMessage(json));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatRequestMessage>? TryGetHeartbeatRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        // The result is nullable, so callers of the Try array form must check for null before use.
        return element.TryGetObjectArray(propertyName, static json => new HeartbeatRequestMessage(json));
    }
}
