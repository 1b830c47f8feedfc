/*
 * Maps FirmwareListRequest to and from System.Xml. The internal constructor reads the "model",
 * "type" and "version" child elements, using a prefix and an XmlNamespaceManager to find them.
 * ToXmlAsync writes a FirmwareListRequest element in the urn:ieee:std:2030.5:ns namespace that
 * holds the same three children. It does this as a fixed sequence of start element, attributes,
 * child elements and end element, and the attribute and element steps are separate public methods.
 * The FirmwareListRequestXmlSerializer extension methods fill in a default prefix and namespace
 * manager when the caller gives none, then build the record directly or through the shared single
 * and array helpers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
// ReSharper disable All

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record FirmwareListRequest : IXmlSerialize
{
    internal FirmwareListRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Model = xmlElement.TryGetStringFromElement("model", defaultPrefix, nsmgr);
        Type = xmlElement.TryGetStringFromElement("type", defaultPrefix, nsmgr);
        Version = xmlElement.TryGetStringFromElement("version", defaultPrefix, nsmgr);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "FirmwareListRequest", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes must come right after the start tag, because XmlWriter rejects an attribute
        // once element content has been written. This record has no attributes, so the call
        // completes at once.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) 
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("model", null, null, Model).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("type", null, null, Type).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("version", null, null, Version).ConfigureAwait(false);
    }
}

public static class FirmwareListRequestXmlSerializer
{
    /// <summary>
    /// Both fallbacks use the prefix "ns". When no manager is given, one is made by
    /// DefaultNamespaceManager from the element with "ns" and the 2030.5 namespace URI. A caller
    /// who passes a custom manager but no prefix still gets "ns", so that manager must know the
    /// "ns" prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareListRequest GetFirmwareListRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareListRequest GetFirmwareListRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareListRequest TryGetFirmwareListRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareListRequest> GetFirmwareListRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        (IReadOnlyList<FirmwareListRequest>) xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListRequestFromElement);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareListRequest> TryGetFirmwareListRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        (IReadOnlyList<FirmwareListRequest>) xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListRequestFromElement);
}
