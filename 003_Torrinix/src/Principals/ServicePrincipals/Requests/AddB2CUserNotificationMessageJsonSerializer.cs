/*
 * Extension methods on JsonElement that read AddB2CUserNotificationMessage values, either from the
 * element itself or from a named property, singly or as arrays. Each path ends in the internal
 * JsonElement constructor. The one-argument overload calls that constructor directly, and the
 * other overloads pass that overload as the per-object callback to the GetObject, TryGetObject,
 * GetObjectArray and TryGetObjectArray helpers.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public static class AddB2CUserNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserNotificationMessage GetAddB2CUserNotificationMessage(this JsonElement element)
        => new global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserNotificationMessage(element); 
    
    /// <summary>
    /// The single-element overload is passed as a method group, so each object the helper finds is
    /// built by the same constructor path as a direct call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserNotificationMessage GetAddB2CUserNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetAddB2CUserNotificationMessage);

    /// <summary>
    /// This differs from the Get overload above only in calling TryGetObject instead of GetObject.
    /// Any difference in how a missing property is treated comes from that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserNotificationMessage TryGetAddB2CUserNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetAddB2CUserNotificationMessage);

    /// <summary>
    /// This reads the element itself as the array, with no property lookup, and builds each item
    /// through the one-argument overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserNotificationMessage> GetAddB2CUserNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray(GetAddB2CUserNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserNotificationMessage> GetAddB2CUserNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetAddB2CUserNotificationMessage);

    /// <summary>
    /// This is the Try counterpart of the named-property array reader, and it uses the same
    /// per-item callback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserNotificationMessage> TryGetAddB2CUserNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetAddB2CUserNotificationMessage);
}
