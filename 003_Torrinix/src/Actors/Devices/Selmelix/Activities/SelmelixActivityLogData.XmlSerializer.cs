/*
 * Extension readers that build SelmelixActivityLogData from XML elements, singly or as lists. Each
 * one settles the prefix and namespace manager once and then hands them to the record's internal
 * XmlElement constructor, directly or through shared object helpers. The two fallbacks apply
 * independently, so a caller that passes a manager but no prefix still has elements looked up
 * under "ns".
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;

// ReSharper disable once CheckNamespace
namespace Torrinix.Actors.Devices.Selmelix.Activities;

/// <summary>
/// XML readers for SelmelixActivityLogData; with no prefix or namespace manager given, each binds
/// prefix "ns" to "urn:ieee:std:2030.5:ns".
/// </summary>
public static class SelmelixActivityLogDataXmlSerializer
{
	/// <summary>
	/// Base reader that the other four pass as a method group. It calls the record constructor with
	/// the resolved prefix and manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogData GetSelmelixActivityLogDataFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new SelmelixActivityLogData(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	/// <summary>
	/// Required variant: the shared helper finds the child named propertyName and parses it with
	/// the base reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogData GetSelmelixActivityLogDataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDataFromElement);
	/// <summary>
	/// Optional variant whose nullable result allows a missing child element.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogData? TryGetSelmelixActivityLogDataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDataFromElement);
	/// <summary>
	/// Reads the repeated children named propertyName and parses each one with the base reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixActivityLogData> GetSelmelixActivityLogDataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDataFromElement);
	/// <summary>
	/// Optional array variant, so its list result may be null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixActivityLogData>? TryGetSelmelixActivityLogDataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDataFromElement);
}
