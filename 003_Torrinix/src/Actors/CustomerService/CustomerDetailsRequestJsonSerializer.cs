/*
 * Extension methods that convert a JsonElement, or one of its named properties, into
 * CustomerDetailsRequest values or read-only lists of them. Every overload ends in the
 * single-element form, which calls the record's internal JSON constructor. The other overloads
 * hand that method to the shared Torrinix.Text.Json helpers as a delegate.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CustomerService;
/// <summary>
/// Provides deserialization of CustomerDetailsRequest from a <see cref="JsonElement"/>.
/// </summary>
public static class CustomerDetailsRequestJsonSerializer
{
    /// <summary>
    /// This is the base conversion. The other five overloads pass this method group to the helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsRequest GetCustomerDetailsRequest(this JsonElement element)
        => new CustomerDetailsRequest(element);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsRequest GetCustomerDetailsRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetCustomerDetailsRequest);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsRequest? TryGetCustomerDetailsRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetCustomerDetailsRequest);

    /// <summary>
    /// This is the array form with no property name, used when the element is itself the array. The
    /// trailing ! only silences the nullable warning and does no check at run time.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetailsRequest> GetCustomerDetailsRequestArray(this JsonElement element)
        => element.GetObjectArray(GetCustomerDetailsRequest)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetailsRequest> GetCustomerDetailsRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetCustomerDetailsRequest)!;
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetailsRequest>? TryGetCustomerDetailsRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetCustomerDetailsRequest);
}
