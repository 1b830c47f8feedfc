/*
 * Extension methods on JsonElement build Component records from JSON. GetComponent with no
 * property name calls the JSON constructor on the element itself. Every other method passes that
 * same method as a delegate to a shared helper, which first selects a named property or an array
 * and then reads each object with it.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class ComponentJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Component GetComponent(this JsonElement element) =>
        new Component(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Component GetComponent(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetComponent);

    /// <summary>
    /// The nullable return type lets the Try helper hand back null instead of a Component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Component? TryGetComponent(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetComponent);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Component> GetComponentArray(this JsonElement element) =>
        element.GetObjectArray(GetComponent);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Component> GetComponentArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetComponent);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Component>? TryGetComponentArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetComponent);
}
