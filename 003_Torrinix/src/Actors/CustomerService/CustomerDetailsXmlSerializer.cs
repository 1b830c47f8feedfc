/*
 * Adds XmlElement extension methods that build CustomerDetails objects from an element, from a
 * named child, or from each item of a child array. Each method first resolves a namespace prefix
 * and a namespace manager, then passes them on. Every path ends in the internal CustomerDetails
 * constructor that takes an element, a prefix and a manager, so nested lookups all use the same
 * namespace settings as the outer call.
 */
namespace Torrinix.Actors.CustomerService
{
  using System.Xml;
  using System.Xml.Serialization;
  using System.Collections.Generic;
  using Torrinix.Text.Json;
  using System.Runtime.CompilerServices;

  public static class CustomerDetailsXmlSerializer
  {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetails GetCustomerDetailsFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
      // If the caller omits them, the prefix falls back to "ns" and the manager to the one built
      // by DefaultNamespaceManager for this element.
      return new CustomerDetails(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetails GetCustomerDetailsFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
      // The helper finds the child named propertyName and then builds it with
      // GetCustomerDetailsFromElement, using the same prefix and manager.
      return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCustomerDetailsFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetails TryGetCustomerDetailsFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
      return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCustomerDetailsFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetails> GetCustomerDetailsArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
      // Every matching item is built with the same resolved prefix and manager, so the items of
      // one array cannot use different namespace settings.
      return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCustomerDetailsFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetails> TryGetCustomerDetailsArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
      return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCustomerDetailsFromElement);
    }
  }
}
