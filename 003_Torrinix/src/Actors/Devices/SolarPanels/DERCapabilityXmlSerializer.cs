/*
 * Extension methods that read DERCapability records from XmlElement nodes of the IEEE 2030.5
 * schema. Each one defaults the prefix to "ns" when the caller passes none. Likewise, with no
 * namespace manager it uses one built by DefaultNamespaceManager for "ns" and the 2030.5 namespace
 * URI. The single-object overload then calls the DERCapability XML constructor, and the property
 * and array overloads pass that overload to the generic element helpers as the converter for each
 * item.
 */
namespace Torrinix.Actors.Devices.SolarPanels
{
	using System.Runtime.CompilerServices;
	using System.Xml;
    #nullable enable

    using System.Xml.Serialization;
    
	public static class DERCapabilityXmlSerializer
	{
	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERCapability GetDERCapabilityFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => new DERCapability(xmlElement, (defaultPrefix ?? "ns"), nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERCapability GetDERCapabilityFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement<DERCapability>(propertyName, (defaultPrefix ?? "ns"), nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERCapabilityFromElement);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERCapability TryGetDERCapabilityFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement<DERCapability>(propertyName, (defaultPrefix ?? "ns"), nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERCapabilityFromElement);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static System.Collections.Generic.IReadOnlyList<DERCapability> GetDERCapabilityArrayFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement<DERCapability>(propertyName, (defaultPrefix ?? "ns"), nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERCapabilityFromElement);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static System.Collections.Generic.IReadOnlyList<DERCapability> TryGetDERCapabilityArrayFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<DERCapability>(propertyName, (defaultPrefix ?? "ns"), nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERCapabilityFromElement);

	}
}
