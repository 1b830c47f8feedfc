/*
 * Extension methods on XmlElement that read TariffSeasonElement records, singly or as lists,
 * either from the element or from a named child. A missing prefix and namespace manager default to
 * "ns" and a manager from DefaultNamespaceManager that binds "ns" to "urn:ieee:std:2030.5:ns". The
 * child and list forms hand GetTariffSeasonElementFromElement to the generic helpers as the
 * per-element reader. Every path therefore ends in the internal TariffSeasonElement XML
 * constructor, with the same resolved prefix and manager.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.Services.Catalog.Models;

public static class TariffSeasonElementXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSeasonElement GetTariffSeasonElementFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return new TariffSeasonElement(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSeasonElement GetTariffSeasonElementFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Each ?? default is evaluated per call, so passing a shared manager avoids a
        // DefaultNamespaceManager call on every lookup.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffSeasonElementFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSeasonElement? TryGetTariffSeasonElementFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The Try forms differ from the Get forms only in calling the Try helpers and returning a
        // nullable type.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffSeasonElementFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSeasonElement> GetTariffSeasonElementArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffSeasonElementFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSeasonElement>? TryGetTariffSeasonElementArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffSeasonElementFromElement);
    }
}
