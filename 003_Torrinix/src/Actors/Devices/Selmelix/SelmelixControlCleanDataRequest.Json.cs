/*
 * Converts System.Text.Json elements into SelmelixControlCleanDataRequest records. Every overload
 * leads back to the internal JsonElement constructor. The single-element form calls it directly.
 * The named-property and array forms pass that single-element form to shared helpers in
 * JsonElementExtensions as the builder for each object found.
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

/// <summary>
/// Extension readers that build SelmelixControlCleanDataRequest from a JSON element, from one named
/// property, or from an array of objects.
/// </summary>
public static class SelmelixControlCleanDataRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequest GetSelmelixControlCleanDataRequest(this JsonElement element)
    {
        // The element must be the request object itself; the constructor reads its controlId
        // property.
        return new SelmelixControlCleanDataRequest(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequest GetSelmelixControlCleanDataRequest(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSelmelixControlCleanDataRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequest TryGetSelmelixControlCleanDataRequest(this JsonElement element, string propertyName)
    {
        // Same lookup as the overload above, but through TryGetObject. How a missing property is
        // treated is decided in that helper, not here.
        return element.TryGetObject(propertyName, GetSelmelixControlCleanDataRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataRequest> GetSelmelixControlCleanDataRequestArray(this JsonElement element)
    {
        return element.GetObjectArray(GetSelmelixControlCleanDataRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataRequest> GetSelmelixControlCleanDataRequestArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSelmelixControlCleanDataRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataRequest> TryGetSelmelixControlCleanDataRequestArray(this JsonElement element, string propertyName)
    {
        // Array counterpart of the Try form. It reuses the single-element reader for each item.
        return element.TryGetObjectArray(propertyName, GetSelmelixControlCleanDataRequest);
    }
}
#nullable disable
