/*
 * Extension methods that build UninterruptiblePowerSupply records from a JsonElement, either from
 * the element itself, from a named property, or as lists. The element-only overload calls the
 * internal JSON constructor. The named and array overloads pass it as the factory to shared
 * helpers, so every path ends in that constructor. One internal method also builds a controller
 * from a JsonElement.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

public static class UninterruptiblePowerSupplyJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupply GetUninterruptiblePowerSupply(this JsonElement element)
    {
        // Every public method in this class that returns a record ends up calling this
        // constructor.
        return new UninterruptiblePowerSupply(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupply GetUninterruptiblePowerSupply(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetUninterruptiblePowerSupply);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupply TryGetUninterruptiblePowerSupply(this JsonElement element,
        string propertyName)
    {
        // This matches the Get form except for the helper it calls, which decides how an absent
        // property is treated.
        return element.TryGetObject(propertyName, GetUninterruptiblePowerSupply);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupply> GetUninterruptiblePowerSupplyArray(this JsonElement element)
    {
        return element.GetObjectArray(GetUninterruptiblePowerSupply);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupply> GetUninterruptiblePowerSupplyArray(this JsonElement element,
        string propertyName)
    {
        // Only the per-item factory is given here, and list building is left to the helper.
        return element.GetObjectArray(propertyName, GetUninterruptiblePowerSupply);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupply> TryGetUninterruptiblePowerSupplyArray(
        this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetUninterruptiblePowerSupply);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static UninterruptiblePowerSupplyController GetUninterruptiblePowerSupplyController(
        this JsonElement element)
    {
        // Being internal, only this assembly can call it, and no other method in this class uses
        // it.
        return new UninterruptiblePowerSupplyController(element);
    }
}
