/*
 * Reads SelmelixStartPhaseRequest values from IEEE 2030.5 XML. The parse method below is the core:
 * it calls the request's XML constructor, which reads the mode, target and triggerSource children.
 * The four lookups by property name first resolve the prefix and namespace manager with ??. They
 * then pass that same-named method group to the shared GetObjectFromElement or
 * GetObjectArrayFromElement helpers, or their Try forms. As a result, each call builds at most one
 * manager.
 */
using Torrinix.Text.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// XML extension helpers for SelmelixStartPhaseRequest; a null prefix becomes "ns" and a null manager
/// is built for the 2030.5 namespace, so callers may omit both.
/// </summary>
public static class SelmelixStartPhaseRequestXmlSerializer
{
    /// <summary>
    /// Parses this element directly; it must already be the SelmelixStartPhaseRequest element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequest GetSelmelixStartPhaseRequestFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds a single child by propertyName. When nsmgr is supplied, DefaultNamespaceManager is not
    /// called at all.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequest? GetSelmelixStartPhaseRequestFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement<SelmelixStartPhaseRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSelmelixStartPhaseRequestFromElement);

    /// <summary>
    /// Try counterpart of the single-child lookup. It passes identical arguments and the same
    /// parser, so any difference lies in how TryGetObjectFromElement treats the lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequest? TryGetSelmelixStartPhaseRequestFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement<SelmelixStartPhaseRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSelmelixStartPhaseRequestFromElement);

    /// <summary>
    /// Returns a list whose type allows null entries as well as a null list, so callers must check
    /// both.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseRequest?>? GetSelmelixStartPhaseRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement<SelmelixStartPhaseRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSelmelixStartPhaseRequestFromElement);

    /// <summary>
    /// Try counterpart of the list lookup, with the same arguments and parser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseRequest?>? TryGetSelmelixStartPhaseRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement<SelmelixStartPhaseRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSelmelixStartPhaseRequestFromElement);
}
