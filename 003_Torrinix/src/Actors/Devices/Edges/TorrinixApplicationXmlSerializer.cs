/*
 * Builds TorrinixApplication values from XML DOM elements. Each method fills a missing prefix with
 * "ns" and a missing namespace manager with the element's DefaultNamespaceManager. The first
 * method constructs the object directly from the element. The others pass a static lambda that
 * calls it, with the defaulted prefix and manager, to the shared GetObjectFromElement,
 * TryGetObjectFromElement and array helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// Extension readers that build TorrinixApplication edges from XML elements in the standard's
/// namespace.
/// </summary>
public static class TorrinixApplicationXmlSerializer
{
    /// <summary>
    /// For example, GetTorrinixApplicationFromElement(el) uses "ns" and
    /// el.DefaultNamespaceManager(), while a call with an explicit prefix "p" and a manager mgr
    /// uses both unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication GetTorrinixApplicationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The static lambda gets prefix and manager as parameters rather than capturing them, so no
    /// closure is created per call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication GetTorrinixApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTorrinixApplicationFromElement(defaultPrefix, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication? TryGetTorrinixApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTorrinixApplicationFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// List reader without a nullable result, converting each item with the same lambda as the
    /// single-element readers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplication> GetTorrinixApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTorrinixApplicationFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// Defaults are repeated in each overload, so changing "ns" or the manager fallback means
    /// editing every method here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplication>? TryGetTorrinixApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTorrinixApplicationFromElement(defaultPrefix, nsmgr));
}
