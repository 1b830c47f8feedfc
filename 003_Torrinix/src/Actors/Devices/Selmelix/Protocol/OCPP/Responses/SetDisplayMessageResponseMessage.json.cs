/*
 * Turns JsonElement values into SetDisplayMessageResponseMessage records through extension
 * methods, either from the element itself or from a named property, singly or as read-only lists.
 * The first method calls the record's JsonElement constructor. Every other method delegates to the
 * GetObject, TryGetObject, GetObjectArray or TryGetObjectArray helpers and passes that first
 * method as the converter for each element.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Text.Json;

public static class SetDisplayMessageResponseMessageJsonSerializer
{
    /// <summary>
    /// Requires SetDisplayMessageResponseMessage to have a constructor taking a JsonElement that
    /// this class can reach; every path here ends in that call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetDisplayMessageResponseMessage GetSetDisplayMessageResponseMessage(
        this global::System.Text.Json.JsonElement element)
        => new global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetDisplayMessageResponseMessage(element);

    /// <summary>
    /// Resolves the named property through GetObject; the Try variant below uses TryGetObject, and
    /// behavior on a missing property is defined by those helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetDisplayMessageResponseMessage GetSetDisplayMessageResponseMessage(
        this global::System.Text.Json.JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetSetDisplayMessageResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetDisplayMessageResponseMessage TryGetSetDisplayMessageResponseMessage(
        this global::System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetSetDisplayMessageResponseMessage);

    /// <summary>
    /// Reads the element itself as the array, converting each item with the single-element
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetDisplayMessageResponseMessage> 
        GetSetDisplayMessageResponseMessageArray(this global::System.Text.Json.JsonElement element)
            => element.GetObjectArray(GetSetDisplayMessageResponseMessage);

    /// <summary>
    /// Same list conversion, applied to the named property instead of the element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetDisplayMessageResponseMessage> 
        GetSetDisplayMessageResponseMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetSetDisplayMessageResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetDisplayMessageResponseMessage> 
        TryGetSetDisplayMessageResponseMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetSetDisplayMessageResponseMessage);
}
