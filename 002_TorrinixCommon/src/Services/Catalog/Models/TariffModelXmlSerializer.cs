/*
 * Extension methods that read TariffModel values from XML, mirroring the complete-model
 * serializer. The element-only overload calls the internal XML constructor, and the named-property
 * and list variants delegate to generic helpers with that converter as the factory. When the
 * prefix or namespace manager is null, prefix ns and a manager built from the element for
 * urn:ieee:std:2030.5:ns are used.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.Services.Catalog.Models;

public static class TariffModelXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffModel GetTariffModelFromElement(this XmlElement xmlElement,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // The element passed in must be the tariff element itself; its children description, name,
        // uri, uriSource and utility are read under the resolved prefix.
        return new TariffModel(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffModel GetTariffModelFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectFromElement<TariffModel>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTariffModelFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffModel TryGetTariffModelFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // Uses the same converter and defaults as the Get variant above and differs only in the
        // helper it calls.
        return xmlElement.TryGetObjectFromElement<TariffModel>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTariffModelFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffModel> GetTariffModelArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // Lists come back as IReadOnlyList, so callers can read items but cannot add or remove
        // them through this reference.
        return xmlElement.GetObjectArrayFromElement<TariffModel>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTariffModelFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffModel> TryGetTariffModelArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement<TariffModel>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTariffModelFromElement);
    }
}
