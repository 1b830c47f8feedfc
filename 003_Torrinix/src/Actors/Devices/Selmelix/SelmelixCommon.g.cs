using Torrinix;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;



// ****** Begin struct SelmelixEventAvailabilityJsonSerializer.cs ******
namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Provides extension methods for converting between JSON and SelmelixEventAvailability objects.
/// </summary>
public static class SelmelixEventAvailabilityJsonSerializer
{ 
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventAvailability GetSelmelixEventAvailability(this JsonElement element) => new SelmelixEventAvailability(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventAvailability GetSelmelixEventAvailability(this JsonElement element, string propertyName) =>
		element.GetObject<SelmelixEventAvailability>(propertyName, GetSelmelixEventAvailability);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventAvailability? TryGetSelmelixEventAvailability(this JsonElement element, string propertyName) =>
		element.TryGetObject<SelmelixEventAvailability>(propertyName, GetSelmelixEventAvailability);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixEventAvailability> GetSelmelixEventAvailabilityArray(
		this JsonElement element) => element.GetObjectArray<SelmelixEventAvailability>(GetSelmelixEventAvailability);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixEventAvailability> GetSelmelixEventAvailabilityArray(
			this JsonElement element, string propertyName) =>
		element.GetObjectArray<SelmelixEventAvailability>(propertyName, GetSelmelixEventAvailability);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixEventAvailability> TryGetSelmelixEventAvailabilityArray(
			this JsonElement element, string propertyName) =>
		element.TryGetObjectArray<SelmelixEventAvailability>(propertyName, GetSelmelixEventAvailability);
}
// ****** End struct SelmelixEventAvailabilityJsonSerializer.cs ******

// ****** Begin struct SelmelixEventAvailabilityXmlSerializer.cs ******

/// <summary>
/// Provides extension methods for converting between XML and SelmelixEventAvailability objects.
/// </summary>
public static class SelmelixEventAvailabilityXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventAvailability GetSelmelixEventAvailabilityFromElement(
			this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => 
		new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventAvailability GetSelmelixEventAvailabilityFromElement(
			this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, 
			XmlNamespaceManager? nsmgr = null) => 
		xmlElement.GetObjectFromElement<SelmelixEventAvailability>(propertyName, defaultPrefix ?? "ns", 
			nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventAvailabilityFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventAvailability? TryGetSelmelixEventAvailabilityFromElement(
			this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, 
			XmlNamespaceManager? nsmgr = null) => 
		xmlElement.TryGetObjectFromElement<SelmelixEventAvailability>(propertyName, defaultPrefix ?? "ns", 
			nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventAvailabilityFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixEventAvailability> GetSelmelixEventAvailabilityArrayFromElement(
			this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, 
			XmlNamespaceManager? nsmgr = null) => 
		xmlElement.GetObjectArrayFromElement<SelmelixEventAvailability>(propertyName, defaultPrefix ?? "ns", 
			nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventAvailabilityFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixEventAvailability> TryGetSelmelixEventAvailabilityArrayFromElement(
			this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, 
			XmlNamespaceManager? nsmgr = null) => 
		xmlElement.TryGetObjectArrayFromElement<SelmelixEventAvailability>(propertyName, defaultPrefix ?? "ns", 
			nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventAvailabilityFromElement);
}
// ****** End struct SelmelixEventAvailabilityXmlSerializer.cs ******

// ****** Begin enum DischargingPriorityJsonSerializer.cs ******

/// <summary>
/// Provides extension methods for converting JSON to DischargingPriority values.
/// </summary>
public static class DischargingPriorityJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DischargingPriority GetDischargingPriority(this JsonElement element) => element.GetStringEnum<DischargingPriority>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DischargingPriority GetDischargingPriority(this JsonElement element, string propertyName) =>
		element.GetStringEnum<DischargingPriority>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DischargingPriority? TryGetDischargingPriority(this JsonElement element, string propertyName) =>
		element.TryGetStringEnum<DischargingPriority>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DischargingPriority> GetDischargingPriorityArray(
			this JsonElement element) => element.GetStringEnumArray<DischargingPriority>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DischargingPriority> GetDischargingPriorityArray(
			this JsonElement element, string propertyName) =>
		element.GetStringEnumArray<DischargingPriority>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DischargingPriority> TryGetDischargingPriorityArray(
			this JsonElement element, string propertyName) =>
		element.TryGetStringEnumArray<DischargingPriority>(propertyName);
}
// ****** End enum DischargingPriorityJsonSerializer.cs ******

// ****** Begin enum DischargingPriorityXmlSerializer.cs ******

/// <summary>
/// Provides extension methods for converting between XML and DischargingPriority values.
/// </summary>
public static class DischargingPriorityXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DischargingPriority GetDischargingPriorityFromElement(this XmlElement element) =>
		element.GetStringEnumFromElement<DischargingPriority>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DischargingPriority GetDischargingPriorityFromElement(this XmlElement element, 
			string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.GetStringEnumFromElement<DischargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DischargingPriority? TryGetDischargingPriorityFromElement(this XmlElement element, 
			string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.TryGetStringEnumFromElement<DischargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DischargingPriority> GetDischargingPriorityArrayFromElement(
			this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.GetStringEnumArrayFromElement<DischargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DischargingPriority> TryGetDischargingPriorityArrayFromElement(
			this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.TryGetStringEnumArrayFromElement<DischargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DischargingPriority GetDischargingPriorityFromAttribute(this XmlElement element,
			string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.GetStringEnumFromAttribute<DischargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DischargingPriority? TryGetDischargingPriorityFromAttribute(this XmlElement element, 
			string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.TryGetStringEnumFromAttribute<DischargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DischargingPriority> GetDischargingPriorityArrayFromAttribute(
			this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.GetStringEnumArrayFromAttribute<DischargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DischargingPriority> TryGetDischargingPriorityArrayFromAttribute(
			this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.TryGetStringEnumArrayFromAttribute<DischargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
// ****** End enum DischargingPriorityXmlSerializer.cs ******

// ****** Begin enum VariableAttributeJsonSerializer.cs ******

/// <summary>
/// Provides extension methods for converting JSON to VariableAttribute values.
/// </summary>
public static class VariableAttributeJsonSerializer 
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static VariableAttribute GetVariableAttribute(this JsonElement element) => element.GetStringEnum<VariableAttribute>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static VariableAttribute GetVariableAttribute(this JsonElement element, string propertyName) =>
		element.GetStringEnum<VariableAttribute>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static VariableAttribute? TryGetVariableAttribute(this JsonElement element, string propertyName) =>
		element.TryGetStringEnum<VariableAttribute>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<VariableAttribute> GetVariableAttributeArray(
			this JsonElement element) => element.GetStringEnumArray<VariableAttribute>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<VariableAttribute> GetVariableAttributeArray(
			this JsonElement element, string propertyName) =>
		element.GetStringEnumArray<VariableAttribute>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<VariableAttribute> TryGetVariableAttributeArray(
			this JsonElement element, string propertyName) =>
		element.TryGetStringEnumArray<VariableAttribute>(propertyName);
}
// ****** End enum VariableAttributeJsonSerializer.cs ******

// ****** Begin enum VariableAttributeXmlSerializer.cs ******

/// <summary>
/// Provides extension methods for converting between XML and VariableAttribute values.
/// </summary>
public static class VariableAttributeXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static VariableAttribute GetVariableAttributeFromElement(this XmlElement element) =>
		element.GetStringEnumFromElement<VariableAttribute>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static VariableAttribute GetVariableAttributeFromElement(this XmlElement element, 
			string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.GetStringEnumFromElement<VariableAttribute>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static VariableAttribute? TryGetVariableAttributeFromElement(this XmlElement element, 
			string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.TryGetStringEnumFromElement<VariableAttribute>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<VariableAttribute> GetVariableAttributeArrayFromElement(
			this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.GetStringEnumArrayFromElement<VariableAttribute>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<VariableAttribute> TryGetVariableAttributeArrayFromElement(
			this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.TryGetStringEnumArrayFromElement<VariableAttribute>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static VariableAttribute GetVariableAttributeFromAttribute(this XmlElement element, 
			string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.GetStringEnumFromAttribute<VariableAttribute>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static VariableAttribute? TryGetVariableAttributeFromAttribute(this XmlElement element, 
			string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.TryGetStringEnumFromAttribute<VariableAttribute>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<VariableAttribute> GetVariableAttributeArrayFromAttribute(
			this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.GetStringEnumArrayFromAttribute<VariableAttribute>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<VariableAttribute> TryGetVariableAttributeArrayFromAttribute(
			this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
		element.TryGetStringEnumArrayFromAttribute<VariableAttribute>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
// ****** End enum VariableAttributeXmlSerializer.cs ******
