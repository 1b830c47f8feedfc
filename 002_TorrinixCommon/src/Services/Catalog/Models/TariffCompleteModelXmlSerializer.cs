/*
 * Extension methods that turn XML elements into TariffCompleteModel objects, either singly or as
 * read-only lists, found directly or by child property name. The element-only overload builds the
 * model itself. The other four give a generic helper the property name and this converter as a
 * method-group factory, so every path ends in the same construction. Each fills in prefix ns, and
 * a namespace manager built from the element for the 2030.5 namespace, when the caller passes
 * null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.Services.Catalog.Models;

public static class TariffCompleteModelXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffCompleteModel GetTariffCompleteModelFromElement(this XmlElement xmlElement,
    string defaultPrefix = null,
    XmlNamespaceManager nsmgr = null)
    {
        // Caller values win over the defaults; when both are omitted the model reads its children
        // as ns-prefixed names bound to urn:ieee:std:2030.5:ns.
        return new TariffCompleteModel(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffCompleteModel GetTariffCompleteModelFromElement(this XmlElement xmlElement,
    string propertyName,
    string defaultPrefix = null,
    XmlNamespaceManager nsmgr = null)
    {
        // The converter is named here as a method group, so which overload it binds to depends on
        // the delegate type that the helper declares.
        return xmlElement.GetObjectFromElement<TariffCompleteModel>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTariffCompleteModelFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffCompleteModel TryGetTariffCompleteModelFromElement(this XmlElement xmlElement,
    string propertyName,
    string defaultPrefix = null,
    XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement<TariffCompleteModel>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTariffCompleteModelFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffCompleteModel> GetTariffCompleteModelArrayFromElement(this XmlElement xmlElement,
    string propertyName,
    string defaultPrefix = null,
    XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement<TariffCompleteModel>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTariffCompleteModelFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffCompleteModel> TryGetTariffCompleteModelArrayFromElement(
        this XmlElement xmlElement,
         string propertyName,
         string defaultPrefix = null,
         XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement<TariffCompleteModel>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTariffCompleteModelFromElement);
    }
}
