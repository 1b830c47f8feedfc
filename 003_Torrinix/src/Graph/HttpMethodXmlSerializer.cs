using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph;

/// <summary/>
public static class HttpMethodXmlSerializer
{
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpMethod GetHttpMethodFromElement(this XmlElement element) =>
        element.GetStringEnumFromElement<HttpMethod>();

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpMethod GetHttpMethodFromElement(
        this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr
    ) => element.GetStringEnumFromElement<HttpMethod>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpMethod? TryGetHttpMethodFromElement(
        this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr
    ) => element.TryGetStringEnumFromElement<HttpMethod>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpMethod> GetHttpMethodArrayFromElement(
        this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr
    ) =>
        element.GetStringEnumArrayFromElement<HttpMethod>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr
        )!;

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpMethod> TryGetHttpMethodArrayFromElement(
        this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr
    ) =>
        element.TryGetStringEnumArrayFromElement<HttpMethod>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr
        )!;

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpMethod GetHttpMethodFromAttribute(
        this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr
    ) =>
        element.GetStringEnumFromAttribute<HttpMethod>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpMethod? TryGetHttpMethodFromAttribute(
        this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr
    ) =>
        element.TryGetStringEnumFromAttribute<HttpMethod>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr
        );

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpMethod> GetHttpMethodArrayFromAttribute(
        this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr
    ) =>
        element.GetStringEnumArrayFromAttribute<HttpMethod>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr
        )!;

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpMethod> TryGetHttpMethodArrayFromAttribute(
        this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr
    ) =>
        element.TryGetStringEnumArrayFromAttribute<HttpMethod>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr
        )!;
}
