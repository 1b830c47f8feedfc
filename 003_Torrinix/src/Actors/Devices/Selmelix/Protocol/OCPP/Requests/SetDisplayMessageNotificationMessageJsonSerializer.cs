/*
 * Extension methods that turn JsonElement values into SetDisplayMessageNotificationMessage
 * instances, one at a time or as lists. The single-element overload calls the record's internal
 * JSON constructor. Each other overload hands that method as a delegate to the matching GetObject,
 * TryGetObject, GetObjectArray or TryGetObjectArray helper, so all parsing rules live in the
 * constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class SetDisplayMessageNotificationMessageJsonSerializer
{
    /// <summary>
    /// This is only an inlining hint and does not change results. The internal constructor can be
    /// reached here because this class is in the same assembly.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageNotificationMessage GetSetDisplayMessageNotificationMessage(this JsonElement element)
    {
        return new SetDisplayMessageNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageNotificationMessage GetSetDisplayMessageNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSetDisplayMessageNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageNotificationMessage TryGetSetDisplayMessageNotificationMessage(this JsonElement element, string propertyName)
    {
        // Differs from the Get form only in calling TryGetObject.
        return element.TryGetObject(propertyName, GetSetDisplayMessageNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDisplayMessageNotificationMessage> GetSetDisplayMessageNotificationMessageArray(this JsonElement element)
    {
        // Reads the element itself as the array, with no property lookup.
        return element.GetObjectArray(GetSetDisplayMessageNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDisplayMessageNotificationMessage> GetSetDisplayMessageNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSetDisplayMessageNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDisplayMessageNotificationMessage> TryGetSetDisplayMessageNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Differs from the array overload that takes a property name only in calling
        // TryGetObjectArray.
        return element.TryGetObjectArray(propertyName, GetSetDisplayMessageNotificationMessage);
    }
}
