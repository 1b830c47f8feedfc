/*
 * Extension methods on JsonElement that turn JSON into AddB2CUserRequestMessage values, either
 * from the element itself or from a named property, singly or as lists. The one-argument overload
 * calls the internal JsonElement constructor, which pulls the "request" payload and then the base
 * fields. Every other overload passes that overload as the per-object callback to a GetObject,
 * TryGetObject, GetObjectArray or TryGetObjectArray helper.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public static class AddB2CUserRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage GetAddB2CUserRequestMessage(this System.Text.Json.JsonElement element)
        => new global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage(element); 
    
    /// <summary>
    /// This hands the property name and the single-element reader to GetObject, so the found value
    /// is parsed exactly as a direct call would parse it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage GetAddB2CUserRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetAddB2CUserRequestMessage);

    /// <summary>
    /// This is the Try twin of the overload above, and it differs only in delegating to
    /// TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage TryGetAddB2CUserRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetAddB2CUserRequestMessage);

    /// <summary>
    /// The element itself is treated as the array, and each item goes through the one-argument
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage> GetAddB2CUserRequestMessageArray(this System.Text.Json.JsonElement element)
        => element.GetObjectArray(GetAddB2CUserRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage> GetAddB2CUserRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetAddB2CUserRequestMessage);

    /// <summary>
    /// This is the Try form of the named-property array reader. Its result depends on
    /// TryGetObjectArray, with the same per-item callback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage> TryGetAddB2CUserRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetAddB2CUserRequestMessage);
}
