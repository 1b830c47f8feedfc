/*
 * Reads SelmelixStartPhaseRequestMessage values from System.Text.Json elements. The parameterless
 * overload builds a message with the internal JSON constructor, which reads the "request" payload
 * and then the base fields. The named and array overloads pass that overload as a delegate to
 * generic helpers from Torrinix.Text.Json, which pick out the property or array and apply it.
 */
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixStartPhaseRequestMessageJsonSerializer
{
    /// <summary>
    /// The element has to be the message object itself, holding "request" and the base fields
    /// directly.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequestMessage GetSelmelixStartPhaseRequestMessage(this System.Text.Json.JsonElement element)
        => new SelmelixStartPhaseRequestMessage(element);
        
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequestMessage GetSelmelixStartPhaseRequestMessage(this System.Text.Json.JsonElement element, string? propertyName)
        => element.GetObject(propertyName, GetSelmelixStartPhaseRequestMessage);

    /// <summary>
    /// Declares a nullable result and goes through TryGetObject instead of GetObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequestMessage? TryGetSelmelixStartPhaseRequestMessage(this System.Text.Json.JsonElement element, string? propertyName)
        => element.TryGetObject(propertyName, GetSelmelixStartPhaseRequestMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixStartPhaseRequestMessage> GetSelmelixStartPhaseRequestMessageArray(this System.Text.Json.JsonElement element)
        => element.GetObjectArray(GetSelmelixStartPhaseRequestMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixStartPhaseRequestMessage> GetSelmelixStartPhaseRequestMessageArray(this System.Text.Json.JsonElement element, string? propertyName)
        => element.GetObjectArray(propertyName, GetSelmelixStartPhaseRequestMessage);

    /// <summary>
    /// This is the only named overload here whose propertyName is non-nullable.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixStartPhaseRequestMessage>? TryGetSelmelixStartPhaseRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixStartPhaseRequestMessage);
}
