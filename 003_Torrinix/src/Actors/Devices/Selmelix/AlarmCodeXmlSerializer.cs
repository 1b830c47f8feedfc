/*
 * Extension methods on XmlElement that build AlarmCode values from XML, one at a time or as lists.
 * Each method first resolves the same two defaults: the prefix "ns" and, when no manager is given,
 * a new one from DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns. The
 * property-name overloads pass the resolved prefix and manager to the Torrinix object helpers,
 * together with GetAlarmCodeFromElement as the converter.
 */
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class AlarmCodeXmlSerializer
{
	/// <summary>
	/// Because of the ?? on nsmgr, a manager is built only when none is passed, and a new one on
	/// each such call. That manager binds only "ns", so a caller who gives another defaultPrefix
	/// should also give a manager that maps it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AlarmCode GetAlarmCodeFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	=> new AlarmCode(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AlarmCode GetAlarmCodeFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlarmCodeFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AlarmCode TryGetAlarmCodeFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlarmCodeFromElement);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AlarmCode> GetAlarmCodeArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlarmCodeFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AlarmCode> TryGetAlarmCodeArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
	=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlarmCodeFromElement);

}
