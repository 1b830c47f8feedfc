/*
 * Builds SelmelixGetForecastRequest instances from JSON in each shape a caller may meet: the
 * element itself, a named property, and arrays of either. The one-argument
 * GetSelmelixGetForecastRequest is the base case and calls the internal constructor. Every other
 * overload passes it as a method group to a generic object helper from Torrinix.Text.Json and
 * leaves property lookup and array handling to that helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Entry points that build SelmelixGetForecastRequest from JSON, since its JSON constructor is
    /// internal.
    /// </summary>
    public static class SelmelixGetForecastRequestJsonSerializer
    {
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SelmelixGetForecastRequest GetSelmelixGetForecastRequest(this JsonElement element)
{
    // Parses the element directly; fields absent from it come out as the Try read in the
    // constructor leaves them.
    return new SelmelixGetForecastRequest(element);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SelmelixGetForecastRequest GetSelmelixGetForecastRequest(this JsonElement element, string propertyName)
{
    // The method group serves as the converter for the property's value, so a nested request is
    // parsed by the same constructor as a top-level one.
    return element.GetObject(propertyName, GetSelmelixGetForecastRequest);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SelmelixGetForecastRequest? TryGetSelmelixGetForecastRequest(this JsonElement element, string propertyName)
{
    return element.TryGetObject(propertyName, GetSelmelixGetForecastRequest);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SelmelixGetForecastRequest> GetSelmelixGetForecastRequestArray(this JsonElement element)
{
    // Applies the same converter to each item of the receiver array and returns the results as a
    // read-only list.
    return element.GetObjectArray(GetSelmelixGetForecastRequest);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SelmelixGetForecastRequest> GetSelmelixGetForecastRequestArray(this JsonElement element, string propertyName)
{
    return element.GetObjectArray(propertyName, GetSelmelixGetForecastRequest);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SelmelixGetForecastRequest>? TryGetSelmelixGetForecastRequestArray(this JsonElement element, string propertyName)
{
    // Unlike the Try-list methods of the enum serializers, this one declares a nullable list
    // return, so null is a possible result.
    return element.TryGetObjectArray(propertyName, GetSelmelixGetForecastRequest);
}
    }
}
