/*
 * Extension methods on System.Text.Json's JsonElement that turn JSON into TariffDayElement
 * records, singly or as lists, either from the element itself or from a named property. Every
 * method ends in the internal TariffDayElement(JsonElement) constructor. The property and array
 * forms hand that conversion to the generic GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers as a static lambda.
 */
using Torrinix.Text.Json;

using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Common.Services.Catalog.Models;

public static class TariffDayElementJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffDayElement GetTariffDayElement(this JsonElement element)
    {
        // Reaches the internal constructor, which reads the "hours" and "tariff" arrays.
        return new TariffDayElement(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffDayElement GetTariffDayElement(this JsonElement element, string propertyName)
    {
        // The lambda is static, so it captures nothing and no closure object is created per call.
        return element.GetObject(propertyName, static element => element.GetTariffDayElement());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffDayElement? TryGetTariffDayElement(this JsonElement element, string propertyName)
    {
        // Unlike the Get form with a property name, this returns a nullable type.
        return element.TryGetObject(propertyName, static element => element.GetTariffDayElement());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffDayElement> GetTariffDayElementArray(this JsonElement element)
    {
        return element.GetObjectArray(static element => element.GetTariffDayElement());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffDayElement> GetTariffDayElementArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static element => element.GetTariffDayElement());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffDayElement>? TryGetTariffDayElementArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static element => element.GetTariffDayElement());
    }
}
