/*
 * XML counterpart of TariffPeriodJsonSerializer: extension methods on XmlElement that build
 * TariffPeriod values through the record's internal XML constructor. The first overload reads the
 * element itself. The rest pass that reader as a method group to the shared FromElement helpers to
 * handle a named child or a list. Each method falls back to the prefix "ns" and a
 * DefaultNamespaceManager for the IEEE 2030.5 namespace when the caller passes none.
 */
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;

namespace Torrinix.Common.Services.Catalog.Models;
public static class TariffPeriodXmlSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffPeriod GetTariffPeriodFromElement(this global::System.Xml.XmlElement xmlElement,global::System.String? defaultPrefix = null,global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
    	// The chosen prefix and manager go unchanged into the constructor, which uses them for
    	// both the end lookup and the start lookup. A default manager is created only when nsmgr
    	// is null, because ?? evaluates its right side lazily.
    	return new TariffPeriod(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffPeriod GetTariffPeriodFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String? defaultPrefix = null,global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
    	// Strict form for a named child. The last argument is the per-element reader, so the
    	// parsing rules live only in the constructor.
    	return xmlElement.GetObjectFromElement<TariffPeriod>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), global::Torrinix.Common.Services.Catalog.Models.TariffPeriodXmlSerializer.GetTariffPeriodFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffPeriod? TryGetTariffPeriodFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String? defaultPrefix = null,global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
    	// Nullable-returning form of the same lookup.
    	return xmlElement.TryGetObjectFromElement<TariffPeriod>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), global::Torrinix.Common.Services.Catalog.Models.TariffPeriodXmlSerializer.GetTariffPeriodFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<TariffPeriod> GetTariffPeriodArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String? defaultPrefix = null,global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The spread copies the helper's result into a new read-only list.
        return [.. xmlElement.GetObjectArrayFromElement<TariffPeriod>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), global::Torrinix.Common.Services.Catalog.Models.TariffPeriodXmlSerializer.GetTariffPeriodFromElement)];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<TariffPeriod>? TryGetTariffPeriodArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String? defaultPrefix = null,global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Returned without a copy and may be null. TariffSeasonElement's XML constructor reads
        // months through this, passing its own prefix and manager, so the defaults here do not
        // apply in that path.
        return xmlElement.TryGetObjectArrayFromElement<TariffPeriod>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), global::Torrinix.Common.Services.Catalog.Models.TariffPeriodXmlSerializer.GetTariffPeriodFromElement);
    }


}
