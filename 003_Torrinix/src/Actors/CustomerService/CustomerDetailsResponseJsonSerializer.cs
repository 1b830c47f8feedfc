/*
 * Extension methods that build CustomerDetailsResponse records from System.Text.Json elements, one
 * at a time or as lists. Every overload funnels into the single-element reader. Its record
 * constructor reads executionTime, requestID and statusCode with required getters, and message and
 * value with Try getters. The propertyName and array overloads pass that reader as a delegate to
 * shared Torrinix helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Graph;
#nullable enable
namespace Torrinix.Actors.CustomerService;

public static class CustomerDetailsResponseJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsResponse GetCustomerDetailsResponse(this System.Text.Json.JsonElement element)
        => new CustomerDetailsResponse(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsResponse GetCustomerDetailsResponse(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject<CustomerDetailsResponse>(propertyName, GetCustomerDetailsResponse);

    /// <summary>
    /// Same lookup as the overload above but returns a nullable record, so callers must check for
    /// null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsResponse? TryGetCustomerDetailsResponse(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetCustomerDetailsResponse);

    /// <summary>
    /// Works on the element itself rather than a named property, giving the list helper the
    /// single-element reader as its item builder.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetailsResponse>? GetCustomerDetailsResponseArray(this System.Text.Json.JsonElement element)
        => element.GetObjectArray(GetCustomerDetailsResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetailsResponse>? GetCustomerDetailsResponseArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetCustomerDetailsResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetailsResponse>? TryGetCustomerDetailsResponseArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetCustomerDetailsResponse);

}
