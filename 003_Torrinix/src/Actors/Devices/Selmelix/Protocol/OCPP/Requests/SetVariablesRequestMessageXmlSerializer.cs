/*
 * Extension methods that read SetVariablesRequestMessage values from XmlElement nodes. Each
 * overload fills in missing arguments the same way: the prefix becomes "ns", and the namespace
 * manager is built by DefaultNamespaceManager from "ns" and "urn:ieee:std:2030.5:ns". The
 * property-name and array overloads pass the element-level reader as the factory to the shared
 * FromElement helpers. Every path therefore ends in the internal XML constructor, which reads the
 * nested "request" element itself.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The default prefix and namespace appear in every method, so they must be changed together.
/// </summary>
public static class SetVariablesRequestMessageXmlSerializer
{
	/// <summary>
	/// A null prefix and manager become "ns" and a new manager for that prefix, and both are
	/// forwarded to the constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SetVariablesRequestMessage GetSetVariablesRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new SetVariablesRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// When nsmgr is null, a new manager is built per call. Passing one in lets a batch of reads
	/// share it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SetVariablesRequestMessage GetSetVariablesRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariablesRequestMessageFromElement);

	/// <summary>
	/// Nullable single-item read through TryGetObjectFromElement, with the same defaults.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SetVariablesRequestMessage? TryGetSetVariablesRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariablesRequestMessageFromElement);

	/// <summary>
	/// All items share the resolved prefix and manager, so every child is read in the same
	/// namespace.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SetVariablesRequestMessage> GetSetVariablesRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariablesRequestMessageFromElement);

	/// <summary>
	/// Nullable array read, so callers must handle null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SetVariablesRequestMessage>? TryGetSetVariablesRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariablesRequestMessageFromElement);
}
