/*
 * Extension methods that turn JSON and XML elements into add-utility-contract request messages,
 * singly or as lists. In each class, one method calls the message's constructor for a bare
 * element. Every other overload hands that method as a factory to a shared helper that handles the
 * named property, the optional case or the array. The XML methods default the prefix to "ns". When
 * no namespace manager is given, they build one from the element that binds "ns" to
 * urn:ieee:std:2030.5:ns.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Utilities.Requests;

/// <summary>
/// These methods do no parsing themselves and differ only in which Torrinix.Text.Json helper they
/// call.
/// </summary>
public static class AddUtilityContractRequestMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage GetAddUtilityContractRequestMessage(this JsonElement element)
    {
        // Parsing of the fields happens in the message's JsonElement constructor.
        return new AddUtilityContractRequestMessage(element);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage GetAddUtilityContractRequestMessage(this JsonElement element,
        string propertyName)
    {
        // GetObject does the property lookup, and the reader above is the factory it applies.
        return element.GetObject(propertyName, GetAddUtilityContractRequestMessage);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage TryGetAddUtilityContractRequestMessage(this JsonElement element,
        string propertyName)
    {
        // Uses the same factory as the named-property overload; TryGetObject decides what a
        // missing property yields.
        return element.TryGetObject(propertyName, GetAddUtilityContractRequestMessage);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractRequestMessage> GetAddUtilityContractRequestMessageArray(
        this JsonElement element)
    {
        // No property name here, so the element itself is handed to GetObjectArray.
        return element.GetObjectArray(GetAddUtilityContractRequestMessage);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractRequestMessage> GetAddUtilityContractRequestMessageArray(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName, GetAddUtilityContractRequestMessage);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractRequestMessage> TryGetAddUtilityContractRequestMessageArray(
        this JsonElement element,
        string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetAddUtilityContractRequestMessage);
    }
}

/// <summary>
/// Every overload here falls back to prefix "ns" and to a manager built by DefaultNamespaceManager
/// for the 2030.5 namespace.
/// </summary>
public static class AddUtilityContractRequestMessageXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage
        GetAddUtilityContractRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        // For a null defaultPrefix, both the prefix and the fallback manager use "ns". A caller
        // passing another prefix should also pass a manager that binds it.
        return new AddUtilityContractRequestMessage(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage GetAddUtilityContractRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // GetObjectFromElement receives the property name, the resolved prefix and manager, and
        // the element reader above as its factory.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddUtilityContractRequestMessageFromElement);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage?
        TryGetAddUtilityContractRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Declared nullable; the lookup is left to TryGetObjectFromElement with the same defaults
        // and factory.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddUtilityContractRequestMessageFromElement);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractRequestMessage> GetAddUtilityContractRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // List form of the named-property read, with the same defaults and the single-element
        // reader as its factory.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddUtilityContractRequestMessageFromElement);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractRequestMessage>
        TryGetAddUtilityContractRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        // Try variant of the list read; how an absent property is reported is left to
        // TryGetObjectArrayFromElement.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddUtilityContractRequestMessageFromElement);
    }
}
