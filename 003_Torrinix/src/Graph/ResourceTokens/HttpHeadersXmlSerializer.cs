/*
 * Reads HttpHeaders from XML in five shapes: the element itself, a required named child, an
 * optional named child, and a required or optional list. Each method resolves the prefix and
 * namespace manager first. It then either calls the internal XML constructor directly or hands
 * GetHttpHeadersFromElement to a shared helper as the per-item reader.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.ResourceTokens;

/// <summary>
/// XML helpers for HttpHeaders. A missing prefix falls back to
/// "ns", and a missing namespace manager falls back to one
/// built from the element.
/// </summary>
public static class HttpHeadersXmlSerializer
{
    /// <summary>
    /// Example: called with no extra arguments, the constructor receives prefix "ns" and a manager
    /// from DefaultNamespaceManager. Passing "p" keeps "p" and still builds the default manager,
    /// because each fallback applies on its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpHeaders GetHttpHeadersFromElement(
        this XmlElement xmlElement,
        string?         defaultPrefix = null,
        XmlNamespaceManager? nsmgr    = null)
    {
        return new HttpHeaders(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Looks up a required child named propertyName and reads it with GetHttpHeadersFromElement.
    /// Both fallbacks are resolved here before the helper runs, so it receives a non-null prefix
    /// and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpHeaders GetHttpHeadersFromElement(
        this XmlElement xmlElement,
        string     propertyName,
        string?    defaultPrefix = null,
        XmlNamespaceManager? nsmgr    = null)
    {
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetHttpHeadersFromElement);
    }

    /// <summary>
    /// Nullable counterpart of the method above; what counts as missing is decided by
    /// TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpHeaders? TryGetHttpHeadersFromElement(
        this XmlElement xmlElement,
        string     propertyName,
        string?    defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetHttpHeadersFromElement);
    }

    /// <summary>
    /// Builds one HttpHeaders per item found under propertyName. The prefix and manager are
    /// resolved once here for the whole list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpHeaders> GetHttpHeadersArrayFromElement(
        this XmlElement xmlElement,
        string     propertyName,
        string?    defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetHttpHeadersFromElement);
    }

    /// <summary>
    /// Nullable list form, with the same fallback rules as the other four methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpHeaders>? TryGetHttpHeadersArrayFromElement(
        this XmlElement xmlElement,
        string              propertyName,
        string?             defaultPrefix = null,
        XmlNamespaceManager? nsmgr        = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetHttpHeadersFromElement);
    }
}
