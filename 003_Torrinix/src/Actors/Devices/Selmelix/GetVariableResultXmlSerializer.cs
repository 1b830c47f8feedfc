/*
 * Extension methods that build GetVariableResult records from XML, with the same shape as the JSON
 * serializer. The element-only GetGetVariableResultFromElement calls the record's XML constructor,
 * which reads through its base and then its own two children using the given prefix and manager.
 * The four named forms pass that method as a delegate to generic lookup helpers. Each method
 * substitutes "ns" for a null prefix and, for a null manager, one built by DefaultNamespaceManager
 * from "ns" and urn:ieee:std:2030.5:ns.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

public static class GetVariableResultXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetVariableResult GetGetVariableResultFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => new GetVariableResult(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	
	/// <summary>
	/// A null manager makes each call build a new one, so callers reading many elements can pass
	/// one manager to reuse it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetVariableResult GetGetVariableResultFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetVariableResultFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetVariableResult TryGetGetVariableResultFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetVariableResultFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetVariableResult> GetGetVariableResultArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetVariableResultFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetVariableResult> TryGetGetVariableResultArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetVariableResultFromElement);
}
