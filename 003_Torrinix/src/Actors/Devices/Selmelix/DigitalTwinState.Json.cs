/*
 * Extension methods that turn a System.Text.Json JsonElement into DigitalTwinState records,
 * reading from the element itself, from one named property, or from an array. Every overload ends
 * in the internal JsonElement constructor. The property and array forms pass GetDigitalTwinState
 * to shared helpers as the builder for each item.
 */
#pragma warning restore 1573, 162

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using static Torrinix.Text.Json.JsonElementExtensions;
using IXmlSerializable = System.Xml.Serialization.IXmlSerializable;

namespace Torrinix.Actors.Devices.Selmelix;

public static class DigitalTwinStateJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DigitalTwinState GetDigitalTwinState(this JsonElement element)
    {
        // The element is read as the state object itself, so no property lookup happens here.
        return new DigitalTwinState(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DigitalTwinState GetDigitalTwinState(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetDigitalTwinState);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DigitalTwinState TryGetDigitalTwinState(this JsonElement element, string propertyName)
    {
        // Differs from GetDigitalTwinState(element, propertyName) only in calling TryGetObject
        // instead of GetObject. How a missing or mistyped property is treated is decided by those
        // helpers.
        return element.TryGetObject(propertyName, GetDigitalTwinState);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DigitalTwinState> GetDigitalTwinStateArray(this JsonElement element)
    {
        return element.GetObjectArray(GetDigitalTwinState);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DigitalTwinState> GetDigitalTwinStateArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetDigitalTwinState);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DigitalTwinState> TryGetDigitalTwinStateArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetDigitalTwinState);
    }
}
#nullable disable
