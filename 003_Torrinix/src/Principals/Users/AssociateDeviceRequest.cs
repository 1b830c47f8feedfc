/*
 * Turns an association request carrying one optional serial number into JSON or XML and back. The
 * record stores the value once; the JSON and XML constructors read it, and ToJson and ToXmlAsync
 * write it, always under the name "serialNumber". The two static classes at the end are
 * extension-method front doors: every reader they expose ends in one of the record's internal
 * constructors, either directly or as the per-item factory passed to a shared helper. In XML
 * output, ToXmlAsync opens the element, writes attributes and then child elements, and closes it,
 * in that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;





namespace Torrinix.Principals.Users;

/// <summary>
/// Drives the XmlSerializer type name and namespace; ToXmlAsync writes the same name and namespace
/// by hand, so a change here must be mirrored there.
/// </summary>
[XmlType(TypeName = nameof(AssociateDeviceRequest),
    Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AssociateDeviceRequest : IAssociateDeviceRequest
{
    /// <summary>
    /// Backing field for the init-only SerialNumber, so the value is fixed once the record is
    /// built.
    /// </summary>
    private readonly string? _serialNumber;
    
    /// <summary>
    /// A null serial number is accepted as is; no validation happens here.
    /// </summary>
    public AssociateDeviceRequest(
        string? serialNumber)
    {
        SerialNumber = serialNumber;
    }

    /// <summary>
    /// Reached through AssociateDeviceRequestJsonSerializer; the element must be the request object
    /// itself, not its parent.
    /// </summary>
    internal AssociateDeviceRequest(JsonElement json)
    {
        SerialNumber = json.GetString("serialNumber");
    }

    /// <summary>
    /// Reached through AssociateDeviceRequestXmlSerializer, which supplies "ns" and the element's
    /// default namespace manager when the caller passes none.
    /// </summary>
    internal AssociateDeviceRequest(
        XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        SerialNumber = xmlElement.GetStringFromElement("serialNumber", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the property, not the surrounding braces, so the caller must already have opened
    /// a JSON object on the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("serialNumber", SerialNumber);
    }

    /// <summary>
    /// Attributes go before child elements because XmlWriter only accepts attributes directly after
    /// a start element, before any content.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(
            prefix: null, nameof(AssociateDeviceRequest), ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The request has no XML attributes; the method exists so ToXmlAsync can follow the same
    /// attributes-then-elements sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    /// <summary>
    /// The child element is written inside the element that ToXmlAsync opened, so calling this
    /// alone needs an open parent.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync(
            "serialNumber", null, null, SerialNumber)
        .ConfigureAwait(false);
    }

    #region -- Public primitive elements/properties --

    /// <summary>
    /// Keep these names equal to the "serialNumber" literals in the constructors and writers, or
    /// reading and writing will disagree.
    /// </summary>
    [JsonPropertyName("serialNumber")]
    [XmlElement("serialNumber")]
    public string? SerialNumber
    {
        get => _serialNumber;
        init => _serialNumber = value;
    }

    #endregion
}

/// <summary>
/// Each reader passes GetAssociateDeviceRequest as the factory, so every path builds its objects
/// through the JsonElement constructor.
/// </summary>
public static class AssociateDeviceRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateDeviceRequest GetAssociateDeviceRequest(this JsonElement element) => new(element);
    
    /// <summary>
    /// Looks up the named child property, then builds the request from that child with the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateDeviceRequest GetAssociateDeviceRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetAssociateDeviceRequest);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateDeviceRequest TryGetAssociateDeviceRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetAssociateDeviceRequest);
    
    
    /// <summary>
    /// Used when the element is itself a JSON array; each item is turned into a request.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateDeviceRequest> GetAssociateDeviceRequestArray(this JsonElement element)
        => element.GetObjectArray(GetAssociateDeviceRequest);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateDeviceRequest> GetAssociateDeviceRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetAssociateDeviceRequest);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateDeviceRequest> TryGetAssociateDeviceRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetAssociateDeviceRequest);
}

/// <summary>
/// Each method falls back to prefix "ns" and the element's DefaultNamespaceManager when the caller
/// passes null for either.
/// </summary>
public static class AssociateDeviceRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateDeviceRequest GetAssociateDeviceRequestFromElement(this XmlElement xmlElement,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());
    
    /// <summary>
    /// Finds the named child element, then hands it to the single-element reader above as the
    /// factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateDeviceRequest GetAssociateDeviceRequestFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociateDeviceRequestFromElement);
    
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateDeviceRequest TryGetAssociateDeviceRequestFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociateDeviceRequestFromElement);

    /// <summary>
    /// Collects every matching child named propertyName into a list, building each item through the
    /// same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateDeviceRequest> GetAssociateDeviceRequestArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociateDeviceRequestFromElement);
    
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateDeviceRequest> TryGetAssociateDeviceRequestArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociateDeviceRequestFromElement);
}
