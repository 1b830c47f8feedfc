/*
 * Extension methods on XmlElement that build AddAutomaticTranferSwitchRequestMessage records from
 * XML, one at a time or as read-only lists. Each method first fills in its defaults: the prefix
 * "ns" and, when no manager is passed, one from DefaultNamespaceManager that binds "ns" to the
 * IEEE 2030.5 namespace. ToXmlAsync writes the record in that same namespace. Only the first
 * method builds a record; the others pass it as the per-element factory to lookup helpers.
 */
#nullable enable
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// The xml and json Add Automatic Tranfer Switch Request Message serializer.
/// </summary>
public static class AddAutomaticTranferSwitchRequestMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddAutomaticTranferSwitchRequestMessage GetAddAutomaticTranferSwitchRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The record's XML constructor uses this prefix and manager to read its "request" child.
		// Both defaults use "ns", so when neither argument is given, the prefix passed on is the
		// one the default manager binds.
		return new AddAutomaticTranferSwitchRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddAutomaticTranferSwitchRequestMessage GetAddAutomaticTranferSwitchRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The defaults are resolved here and passed down, so the child found under propertyName is
		// parsed with the same prefix and manager as the lookup itself.
		return xmlElement.GetObjectFromElement<AddAutomaticTranferSwitchRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchRequestMessageFromElement);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddAutomaticTranferSwitchRequestMessage? TryGetAddAutomaticTranferSwitchRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Same lookup as above with a nullable result, which the caller must check.
		return xmlElement.TryGetObjectFromElement<AddAutomaticTranferSwitchRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchRequestMessageFromElement);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddAutomaticTranferSwitchRequestMessage> GetAddAutomaticTranferSwitchRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Collects every matching child under propertyName and builds each one through the
		// element-level overload.
		return xmlElement.GetObjectArrayFromElement<AddAutomaticTranferSwitchRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchRequestMessageFromElement);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddAutomaticTranferSwitchRequestMessage>? TryGetAddAutomaticTranferSwitchRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Nullable form of the array lookup; the helper decides when it returns null rather than a
		// list.
		return xmlElement.TryGetObjectArrayFromElement<AddAutomaticTranferSwitchRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchRequestMessageFromElement);
	}
}
