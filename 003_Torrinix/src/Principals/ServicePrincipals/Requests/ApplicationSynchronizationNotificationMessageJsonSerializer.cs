/*
 * Extension methods on JsonElement that read ApplicationSynchronizationNotificationMessage values,
 * either from the element itself or from a named property, singly or as read-only lists. Every
 * path ends at that type's JsonElement constructor. The one-argument overload calls it directly,
 * and the other overloads pass the one-argument overload as the per-object callback to the
 * GetObject, TryGetObject, GetObjectArray and TryGetObjectArray extensions. The class holds no
 * state, so its methods do not depend on call order.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public static class ApplicationSynchronizationNotificationMessageJsonSerializer
{
    /// <summary>
    /// This is the single place that constructs the message from JSON. Every other overload in this
    /// class routes through it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage GetApplicationSynchronizationNotificationMessage(this System.Text.Json.JsonElement element)
        => new global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage(element); 
    
    /// <summary>
    /// The property name and the one-argument reader go to GetObject, so the object found there is
    /// built the same way as a direct call would build it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage GetApplicationSynchronizationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetApplicationSynchronizationNotificationMessage);

    /// <summary>
    /// This is the same as the overload above but calls TryGetObject. Any softer handling of an
    /// absent property belongs to that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage TryGetApplicationSynchronizationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetApplicationSynchronizationNotificationMessage);

    /// <summary>
    /// This treats the element itself as the array and converts each item with the one-argument
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage> GetApplicationSynchronizationNotificationMessageArray(this System.Text.Json.JsonElement element)
        => element.GetObjectArray(GetApplicationSynchronizationNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage> GetApplicationSynchronizationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetApplicationSynchronizationNotificationMessage);

    /// <summary>
    /// This is the Try form of the named-property array reader, and it uses the same per-item
    /// callback as the Get form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage> TryGetApplicationSynchronizationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetApplicationSynchronizationNotificationMessage);
}
