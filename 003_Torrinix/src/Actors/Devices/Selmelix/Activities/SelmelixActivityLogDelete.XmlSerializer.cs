/*
 * Extension readers that build SelmelixActivityLogDeleteRequest values from XML elements, singly
 * or as lists, required or optional. Each overload works out the prefix and namespace manager once
 * and then either calls the request's XmlElement constructor directly or hands
 * GetSelmelixActivityLogDeleteRequestFromElement to a shared object helper as the per-element
 * reader. The prefix and manager defaults are applied separately, so supplying only a manager
 * still leaves the prefix as "ns".
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;

// ReSharper disable once CheckNamespace
namespace Torrinix.Actors.Devices.Selmelix.Activities;

/// <summary>
/// Extension readers that build SelmelixActivityLogDeleteRequest values from IEEE 2030.5 XML; each
/// falls back to prefix "ns" bound to "urn:ieee:std:2030.5:ns" when no prefix or namespace manager
/// is given.
/// </summary>
public static class SelmelixActivityLogDeleteRequestXmlSerializer
{
	/// <summary>
	/// Base reader that the other overloads pass in. It forwards the resolved prefix and manager to
	/// the request's internal constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogDeleteRequest GetSelmelixActivityLogDeleteRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new SelmelixActivityLogDeleteRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	/// <summary>
	/// Required variant: the shared helper finds the child element named propertyName and parses it
	/// with the base reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogDeleteRequest GetSelmelixActivityLogDeleteRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteRequestFromElement);
	/// <summary>
	/// Optional variant whose nullable result allows for the child element being missing.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogDeleteRequest? TryGetSelmelixActivityLogDeleteRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteRequestFromElement);
	/// <summary>
	/// Reads each repeated child named propertyName through the base reader and returns them as a
	/// read-only list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixActivityLogDeleteRequest> GetSelmelixActivityLogDeleteRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteRequestFromElement);
	/// <summary>
	/// Optional array variant, so the returned list may be null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixActivityLogDeleteRequest>? TryGetSelmelixActivityLogDeleteRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteRequestFromElement);
}
