/*
 * Turns XML elements into AddSelmelixDeviceRequest values, taken from the element itself, from a
 * named child, or from a list of children. Each overload replaces a missing prefix with "ns" and a
 * missing namespace manager with one from the element's DefaultNamespaceManager. The first
 * overload calls the constructor, and the others hand that overload to a generic helper as the
 * per-item reader, so every path builds values through the same constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Extension methods that build AddSelmelixDeviceRequest values from XML elements, filling in a
/// default prefix and namespace manager when the caller gives none.
/// </summary>
public static class AddSelmelixDeviceRequestXmlSerializer
{
    /// <summary>
    /// The element is passed straight to the constructor, and the other overloads use this method
    /// as their reader, so the actual parsing happens here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequest GetAddSelmelixDeviceRequestFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Finds propertyName through GetObjectFromElement and parses the match with the overload
    /// above; unlike the Try form below, its return type is not nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequest GetAddSelmelixDeviceRequestFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement<AddSelmelixDeviceRequest>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddSelmelixDeviceRequestFromElement);

    /// <summary>
    /// Same lookup with a nullable return, so a caller can treat a missing property as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequest? TryGetAddSelmelixDeviceRequestFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement<AddSelmelixDeviceRequest>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddSelmelixDeviceRequestFromElement);

    /// <summary>
    /// Reads a repeated property into a read-only list and applies the single-element reader to
    /// each match.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequest> GetAddSelmelixDeviceRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement<AddSelmelixDeviceRequest>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddSelmelixDeviceRequestFromElement);

    /// <summary>
    /// Nullable list form; a null result and an empty list are separate outcomes that a caller may
    /// need to check for separately.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequest>? TryGetAddSelmelixDeviceRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement<AddSelmelixDeviceRequest>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddSelmelixDeviceRequestFromElement);
}
