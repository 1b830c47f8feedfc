/*
 * Builds SelmelixCompositeScheduleRequest objects from IEEE 2030.5 XML elements. Each method fills
 * in defaults before doing any work: a null defaultPrefix becomes "ns", and a null nsmgr is
 * replaced by the result of xmlElement.DefaultNamespaceManager, asked to bind "ns" to
 * urn:ieee:std:2030.5:ns. The first overload calls the XML constructor directly. The others pass
 * the generic helpers in XmlElementExtensions this class's
 * GetSelmelixCompositeScheduleRequestFromElement method group as the factory, so construction
 * stays inside this class.
 */
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Actors.Devices.Selmelix;

public static class SelmelixCompositeScheduleRequestXmlSerializer
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixCompositeScheduleRequest GetSelmelixCompositeScheduleRequestFromElement(this System.Xml.XmlElement xmlElement, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
		// The default manager is requested for the prefix "ns" alone, so a caller that passes a
		// different defaultPrefix should also pass an nsmgr that binds that prefix.
		return new SelmelixCompositeScheduleRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixCompositeScheduleRequest GetSelmelixCompositeScheduleRequestFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
		// A default manager is requested on every call that omits nsmgr. Callers reading many
		// requests can build one manager once and pass it in.
		return System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<SelmelixCompositeScheduleRequest>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleRequestFromElement);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixCompositeScheduleRequest TryGetSelmelixCompositeScheduleRequestFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
		// The factory argument is a method group, resolved against the helper's delegate type, so
		// adding, removing or reshaping overloads of this name can change which one the helper
		// calls.
		return System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<SelmelixCompositeScheduleRequest>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleRequestFromElement);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixCompositeScheduleRequest> GetSelmelixCompositeScheduleRequestArrayFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
		// List form: the same defaults and factory as the single-object overloads are passed to
		// GetObjectArrayFromElement.
		return System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<SelmelixCompositeScheduleRequest>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleRequestFromElement);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixCompositeScheduleRequest> TryGetSelmelixCompositeScheduleRequestArrayFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
		// Try list form: the same defaulting is applied, and it returns IReadOnlyList just as the
		// Get list form does.
		return System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<SelmelixCompositeScheduleRequest>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleRequestFromElement);
	}
}
