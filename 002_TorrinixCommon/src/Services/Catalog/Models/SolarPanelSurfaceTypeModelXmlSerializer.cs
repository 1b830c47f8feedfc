/*
 * Extension methods that build SolarPanelSurfaceTypeModel values from XML, either from an element
 * itself or from a named child, singly or as lists, with strict and Try forms. The first method is
 * the per-element reader. The other four pass it as a method group to the shared FromElement
 * helpers. Every method falls back to the prefix "ns" and a DefaultNamespaceManager made for the
 * IEEE 2030.5 namespace URI when the caller gives none.
 */
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;

namespace Torrinix.Common.Services.Catalog.Models;
public static class SolarPanelSurfaceTypeModelXmlSerializer
{

    /// <summary>
    /// Reads the model from this element, not from a child. Because ?? evaluates its right side
    /// only when the left is null, DefaultNamespaceManager runs only when no manager is passed.
    /// Callers reading many elements can create one manager and reuse it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelSurfaceTypeModel GetSolarPanelSurfaceTypeModelFromElement(this global::System.Xml.XmlElement xmlElement,global::System.String? defaultPrefix = null,global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
    	return new SolarPanelSurfaceTypeModel(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelSurfaceTypeModel GetSolarPanelSurfaceTypeModelFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String? defaultPrefix = null,global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
    	// Strict form for a named child. The prefix and manager resolved here go to the helper
    	// along with propertyName, and the last argument is the reader, so parsing rules stay in
    	// the model's constructor.
    	return xmlElement.GetObjectFromElement<SolarPanelSurfaceTypeModel>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), global::Torrinix.Common.Services.Catalog.Models.SolarPanelSurfaceTypeModelXmlSerializer.GetSolarPanelSurfaceTypeModelFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelSurfaceTypeModel? TryGetSolarPanelSurfaceTypeModelFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String? defaultPrefix = null,global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
    	// Same lookup as the strict form, but the return type is nullable, so callers must handle
    	// a null result.
    	return xmlElement.TryGetObjectFromElement<SolarPanelSurfaceTypeModel>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), global::Torrinix.Common.Services.Catalog.Models.SolarPanelSurfaceTypeModelXmlSerializer.GetSolarPanelSurfaceTypeModelFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SolarPanelSurfaceTypeModel> GetSolarPanelSurfaceTypeModelArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String? defaultPrefix = null,global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The spread copies whatever the helper yields into a new read-only list that the caller
        // owns.
        return [.. xmlElement.GetObjectArrayFromElement<SolarPanelSurfaceTypeModel>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), global::Torrinix.Common.Services.Catalog.Models.SolarPanelSurfaceTypeModelXmlSerializer.GetSolarPanelSurfaceTypeModelFromElement)];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SolarPanelSurfaceTypeModel>? TryGetSolarPanelSurfaceTypeModelArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String? defaultPrefix = null,global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Unlike the strict array form, the helper's result is returned as is, with no copy, and
        // may be null.
        return xmlElement.TryGetObjectArrayFromElement<SolarPanelSurfaceTypeModel>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), global::Torrinix.Common.Services.Catalog.Models.SolarPanelSurfaceTypeModelXmlSerializer.GetSolarPanelSurfaceTypeModelFromElement);
    }


}
