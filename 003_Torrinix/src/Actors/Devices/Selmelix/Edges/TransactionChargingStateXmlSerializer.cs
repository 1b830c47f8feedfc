/*
 * Extension methods on XmlElement read TransactionChargingState enum values from child elements or
 * attributes, as single values or as lists. Each method only forwards to a generic enum helper,
 * swapping in "ns" when the prefix is null. Unlike the DeviceConfiguration XML readers, none of
 * these methods builds a default namespace manager, so callers must supply one for every named
 * lookup. Get and Try variants delegate to matching Get and Try helpers, so missing-value
 * behaviour follows those helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Edges
{
	public static class TransactionChargingStateXmlSerializer
	{
		/// <summary>
		/// With no property name, the enum is read from the given element itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TransactionChargingState GetTransactionChargingStateFromElement(this XmlElement element)
			=> element.GetEnumFromElement<TransactionChargingState>();

		/// <summary>
		/// This reads the enum from a child element named propertyName, resolved using the prefix
		/// and manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TransactionChargingState GetTransactionChargingStateFromElement(
			this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.GetEnumFromElement<TransactionChargingState>(propertyName, defaultPrefix ?? "ns", nsmgr);

		/// <summary>
		/// A nullable enum is returned, so callers can tell an absent value apart from any defined
		/// member.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TransactionChargingState? TryGetTransactionChargingStateFromElement(
			this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.TryGetEnumFromElement<TransactionChargingState>(propertyName, defaultPrefix ?? "ns", nsmgr);

		/// <summary>
		/// This reads repeated child elements into a list of enum values.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionChargingState>
		GetTransactionChargingStateArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.GetEnumArrayFromElement<TransactionChargingState>(propertyName, defaultPrefix ?? "ns", nsmgr);
		
		/// <summary>
		/// Although it is a Try variant, its declared return type is a non-nullable list.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionChargingState>
		TryGetTransactionChargingStateArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.TryGetEnumArrayFromElement<TransactionChargingState>(propertyName, defaultPrefix ?? "ns", nsmgr);

		/// <summary>
		/// The attribute variants read propertyName as an attribute of this element instead of as a
		/// child element.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TransactionChargingState GetTransactionChargingStateFromAttribute(
			this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.GetEnumFromAttribute<TransactionChargingState>(propertyName, defaultPrefix ?? "ns", nsmgr);

		/// <summary>
		/// As with the element form, a nullable enum is returned here.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TransactionChargingState? TryGetTransactionChargingStateFromAttribute(
			this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.TryGetEnumFromAttribute<TransactionChargingState>(propertyName, defaultPrefix ?? "ns", nsmgr);

		/// <summary>
		/// This reads a list of enum values from a single attribute through the generic helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionChargingState> GetTransactionChargingStateArrayFromAttribute(
			this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.GetEnumArrayFromAttribute<TransactionChargingState>(propertyName, defaultPrefix ?? "ns", nsmgr);
		
		/// <summary>
		/// This declares a non-nullable list, matching the element array Try variant.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionChargingState> TryGetTransactionChargingStateArrayFromAttribute(
			this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.TryGetEnumArrayFromAttribute<TransactionChargingState>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}
}
