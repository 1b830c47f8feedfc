using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph;

/// <summary/>
public static class QuerySpecParameterXmlSerializer
{
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QuerySpecParameter GetQuerySpecParameterFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        new(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
        );

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QuerySpecParameter GetQuerySpecParameterFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetQuerySpecParameterFromElement
        );

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QuerySpecParameter? TryGetQuerySpecParameterFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetQuerySpecParameterFromElement
        );

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QuerySpecParameter> GetQuerySpecParameterArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetQuerySpecParameterFromElement
        );

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QuerySpecParameter> TryGetQuerySpecParameterArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetQuerySpecParameterFromElement
        );
}
