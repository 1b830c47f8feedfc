/*
 * Extension methods that build CustomerDetailsRequest values from an XmlElement, either from the
 * element itself or from named child elements, singly or as lists. Before doing anything, each
 * overload fills in two defaults: the prefix "ns" when none is given, and the element's
 * DefaultNamespaceManager when no manager is given. The property and list forms pass the
 * single-element method to the shared XmlElementExtensions helpers as a delegate for building each
 * object.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using static System.Xml.Serialization.XmlElementExtensions;

namespace Torrinix.Actors.CustomerService;
public static class CustomerDetailsRequestXmlSerializer
{
    /// <summary>
    /// This is the base conversion that every other overload delegates to. Because of the ??
    /// fallbacks, the record's XML constructor always gets a non-null prefix and namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsRequest GetCustomerDetailsRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new CustomerDetailsRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsRequest GetCustomerDetailsRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCustomerDetailsRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsRequest? TryGetCustomerDetailsRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCustomerDetailsRequestFromElement);

    /// <summary>
    /// The list entries are typed as nullable. The trailing ! only silences the nullable warning on
    /// the list itself and does no check at run time.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetailsRequest?> GetCustomerDetailsRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCustomerDetailsRequestFromElement)!;
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetailsRequest?>? TryGetCustomerDetailsRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCustomerDetailsRequestFromElement);
}
