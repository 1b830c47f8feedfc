/*
 * Extension methods that read DERGPSLocation records from 2030.5 XmlElement nodes. When the caller
 * passes none, they use the prefix "ns" and a manager built by DefaultNamespaceManager for that
 * prefix and the 2030.5 namespace URI. The single-object overload calls the record's internal XML
 * constructor, which reads the lat and lon children. The property-based and array overloads pass
 * that overload to the generic element helpers as the converter for each item.
 */
namespace Torrinix.Actors.Devices.SolarPanels
{
	using System.Runtime.CompilerServices;
	using System.Xml;
    #nullable enable

    using System.Xml.Serialization;
    
	public static class DERGPSLocationXmlSerializer
	{
	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERGPSLocation GetDERGPSLocationFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => new DERGPSLocation(xmlElement, (defaultPrefix ?? "ns"), nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERGPSLocation GetDERGPSLocationFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement<DERGPSLocation>(propertyName, (defaultPrefix ?? "ns"), nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERGPSLocationFromElement);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERGPSLocation TryGetDERGPSLocationFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement<DERGPSLocation>(propertyName, (defaultPrefix ?? "ns"), nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERGPSLocationFromElement);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static System.Collections.Generic.IReadOnlyList<DERGPSLocation> GetDERGPSLocationArrayFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement<DERGPSLocation>(propertyName, (defaultPrefix ?? "ns"), nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERGPSLocationFromElement);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static System.Collections.Generic.IReadOnlyList<DERGPSLocation> TryGetDERGPSLocationArrayFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<DERGPSLocation>(propertyName, (defaultPrefix ?? "ns"), nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERGPSLocationFromElement);

	}
}
