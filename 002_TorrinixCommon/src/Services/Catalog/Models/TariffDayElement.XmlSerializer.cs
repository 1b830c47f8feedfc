/*
 * Extension methods on XmlElement that read TariffDayElement records, singly or as lists, either
 * directly or from a named child. When no prefix or namespace manager is given, each method falls
 * back to prefix "ns" and a manager from DefaultNamespaceManager that binds "ns" to
 * "urn:ieee:std:2030.5:ns". That is the same namespace the record declares in its XmlType. The
 * child and array forms pass GetTariffDayElementFromElement to the generic helpers as the reader
 * for each matched element, so every path ends in the internal XML constructor.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.Services.Catalog.Models;

public static class TariffDayElementXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffDayElement GetTariffDayElementFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The right side of each ?? runs only when nsmgr is null, so a caller reading many
        // elements can pass one manager and skip a DefaultNamespaceManager call on each
        // invocation.
        return new TariffDayElement(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffDayElement GetTariffDayElementFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffDayElementFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffDayElement? TryGetTariffDayElementFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffDayElementFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffDayElement> GetTariffDayElementArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffDayElementFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffDayElement>? TryGetTariffDayElementArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffDayElementFromElement);
    }
}
