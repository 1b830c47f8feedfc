/*
 * Extension methods that build CustomerDetailsResponse records from XML elements in the IEEE
 * 2030.5 namespace, singly or as lists. The element-only overload calls the record's XML
 * constructor. That constructor reads executionTime, requestID and statusCode with required
 * readers and message with a Try reader, and it reads value with an empty prefix rather than
 * defaultPrefix. Every propertyName overload passes the element-only overload as a delegate to a
 * shared Torrinix helper, so all parsing runs through that one constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
#nullable enable
namespace Torrinix.Actors.CustomerService;

public static class CustomerDetailsResponseXmlSerializer
{
    /// <summary>
    /// Missing arguments default to the "ns" prefix and a manager built from "ns" and
    /// urn:ieee:std:2030.5:ns. The manager is built without reference to defaultPrefix, so pass a
    /// matching nsmgr when overriding the prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsResponse GetCustomerDetailsResponseFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new CustomerDetailsResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsResponse GetCustomerDetailsResponseFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetCustomerDetailsResponseFromElement);

    /// <summary>
    /// Nullable counterpart of the overload above; callers must handle a null record.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CustomerDetailsResponse? TryGetCustomerDetailsResponseFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetCustomerDetailsResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetailsResponse>? GetCustomerDetailsResponseArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetCustomerDetailsResponseFromElement);

    /// <summary>
    /// Like the list reader above, this declares a nullable list, and the prefix and manager
    /// fallbacks are the same as for single records.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CustomerDetailsResponse>? TryGetCustomerDetailsResponseArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetCustomerDetailsResponseFromElement);

}
