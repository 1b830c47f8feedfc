/*
 * Gives RequestStopTransactionResponse the same public read entry points as the
 * EnergyProductionSinglePoint serializers. One static class reads it from a JsonElement and the
 * other from an XmlElement in the 2030.5 namespace. In each class, every overload ends at a single
 * method that calls the type's constructor. The object and array overloads hand that method to the
 * shared GetObject, TryGetObject and array helpers. These calls require
 * RequestStopTransactionResponse to have one constructor taking a JsonElement and another taking
 * an XmlElement, a prefix and a namespace manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Each overload after the first reaches the constructor only through
/// GetRequestStopTransactionResponse, passed as a static lambda that captures nothing.
/// </summary>
public static class RequestStopTransactionResponseJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStopTransactionResponse GetRequestStopTransactionResponse(this JsonElement element)
    {
        return new RequestStopTransactionResponse(element);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStopTransactionResponse GetRequestStopTransactionResponse(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, static json => json.GetRequestStopTransactionResponse());
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStopTransactionResponse? TryGetRequestStopTransactionResponse(this JsonElement element, string propertyName)
    {
        // Returns a nullable result, whereas the Get overload that takes a property name returns a
        // non-nullable one.
        return element.TryGetObject(propertyName, static json => json.GetRequestStopTransactionResponse());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStopTransactionResponse?> GetRequestStopTransactionResponseArray(this JsonElement element)
    {
        // Treats the element itself as the array, while the overload below first looks up
        // propertyName.
        return element.GetObjectArray(static json => json.GetRequestStopTransactionResponse());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStopTransactionResponse?> GetRequestStopTransactionResponseArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static json => json.GetRequestStopTransactionResponse());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStopTransactionResponse>? TryGetRequestStopTransactionResponseArray(this JsonElement element, string propertyName)
    {
        // Returns a nullable list of non-null items, unlike the Get forms, which return a list of
        // nullable items.
        return element.TryGetObjectArray(propertyName, static json => json.GetRequestStopTransactionResponse());
    }
}
/// <summary>
/// A null defaultPrefix becomes "ns", and a null nsmgr becomes a new DefaultNamespaceManager call
/// that binds "ns" to the 2030.5 namespace. The two fallbacks depend on each other, since the
/// prefix must be one that the manager knows.
/// </summary>
public static class RequestStopTransactionResponseXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStopTransactionResponse GetRequestStopTransactionResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return new RequestStopTransactionResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStopTransactionResponse GetRequestStopTransactionResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The helper receives the resolved prefix and manager along with the single-element method
        // as a method group, which builds each found element.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStopTransactionResponseFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStopTransactionResponse? TryGetRequestStopTransactionResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStopTransactionResponseFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStopTransactionResponse?> GetRequestStopTransactionResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStopTransactionResponseFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStopTransactionResponse>? TryGetRequestStopTransactionResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStopTransactionResponseFromElement);
    }
}
