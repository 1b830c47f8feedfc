/*
 * Adds JsonElement extension methods that build CustomerDetails objects, either from the element
 * itself, from a named property, or from each item of an array. Every path ends in the internal
 * CustomerDetails constructor that takes a JsonElement, so any change to how that type reads JSON
 * applies to all of these methods at once.
 */
namespace Torrinix.Actors.CustomerService
{
  using System.Text.Json;
  using System.Text.Json.Serialization;
  using System.Collections.Generic;
  using Torrinix.Text.Json;
  using System.Runtime.CompilerServices;

  public static class CustomerDetailsJsonSerializer
  {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetails GetCustomerDetails(this JsonElement element)
    {
      // This method needs the internal JsonElement constructor of CustomerDetails, and it also
      // serves as the converter for the other methods here.
      return new CustomerDetails(element);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetails GetCustomerDetails(this JsonElement element, string propertyName)
    {
      // Get and TryGet differ only in the Torrinix helper called; the Get form is meant for a
      // required property, the TryGet form for an optional one.
      return element.GetObject(propertyName, GetCustomerDetails);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetails TryGetCustomerDetails(this JsonElement element, string propertyName)
    {
      return element.TryGetObject(propertyName, GetCustomerDetails);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetails> GetCustomerDetailsArray(this JsonElement element)
    {
      // Each item of the array is converted by the one-argument GetCustomerDetails.
      return element.GetObjectArray(GetCustomerDetails);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetails> GetCustomerDetailsArray(this JsonElement element, string propertyName)
    {
      // The helper locates the array under propertyName and then converts its items with the same
      // converter.
      return element.GetObjectArray(propertyName, GetCustomerDetails);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetails> TryGetCustomerDetailsArray(this JsonElement element, string propertyName)
    {
      return element.TryGetObjectArray(propertyName, GetCustomerDetails);
    }
  }
}
