/*
 * Exposes RequestSource reads on XmlElement values as extension methods, each forwarding to a
 * generic enum helper with RequestSource as its type argument. The methods form two parallel
 * groups: one calls the FromElement helpers and the other calls the FromAttribute helpers. Each
 * group offers a single value, a nullable Try value, a list and a Try list. Every overload that
 * takes a property name also takes a default prefix and an optional XmlNamespaceManager. Both are
 * passed to the helper, after any null prefix is replaced with "ns".
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Messaging;

public static class RequestSourceXmlSerializer
{
    /// <summary>
    /// The only overload without a property name, prefix or namespace manager; it passes just the
    /// element to GetEnumFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestSource GetRequestSourceFromElement(this XmlElement element)
    {
        return element.GetEnumFromElement<RequestSource>();
    }

    /// <summary>
    /// A null defaultPrefix becomes "ns" before the call, so the helper never receives a null
    /// prefix; passing "x" keeps "x", and passing null sends "ns". nsmgr is forwarded as given,
    /// even when it is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestSource GetRequestSourceFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        return element.GetEnumFromElement<RequestSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Same arguments as the overload above, but the nullable return lets TryGetEnumFromElement
    /// report no value as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestSource? TryGetRequestSourceFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        return element.TryGetEnumFromElement<RequestSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// List counterpart of the element reads, forwarding to GetEnumArrayFromElement with the same
    /// "ns" fallback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestSource> GetRequestSourceArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        return element.GetEnumArrayFromElement<RequestSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestSource> TryGetRequestSourceArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        return element.TryGetEnumArrayFromElement<RequestSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Mirrors the element group argument for argument, but calls the FromAttribute helpers
    /// instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestSource GetRequestSourceFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        return element.GetEnumFromAttribute<RequestSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestSource? TryGetRequestSourceFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        return element.TryGetEnumFromAttribute<RequestSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestSource> GetRequestSourceArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        return element.GetEnumArrayFromAttribute<RequestSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// The return type is not nullable, unlike the single-value Try form above;
    /// TryGetEnumArrayFromAttribute's result is returned unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestSource> TryGetRequestSourceArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        return element.TryGetEnumArrayFromAttribute<RequestSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
