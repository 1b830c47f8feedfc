/*
 * Extension methods that read the DeviceStatus enum from JSON and from XML, forwarding every call
 * to the generic string-enum helpers with DeviceStatus as the type argument. The JSON readers take
 * the element itself, one of its named properties, or an array. The XML readers read either child
 * elements or attributes. Each shape comes as a Get form with a non-nullable result and a Try form
 * with a nullable one. No state is kept between calls, so they can be called in any order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
	/// <summary>
	/// JSON-side readers; each one is a single forwarding call, so the parsing rules for the enum's
	/// text form live entirely in the generic GetStringEnum family.
	/// </summary>
	public static class DeviceStatusJsonSerializer
	{
		#region Read From JsonElement
		/// <summary>
		/// Reads the element itself as the enum value, with no property lookup; the overload below
		/// takes a name and reads that member instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceStatus GetDeviceStatus(this JsonElement element) => element.GetStringEnum<DeviceStatus>();
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceStatus GetDeviceStatus(this JsonElement element, string propertyName) => element.GetStringEnum<DeviceStatus>(propertyName);
		/// <summary>
		/// The Try form's return type is nullable, so a caller can tell a value that was not
		/// produced apart from a real DeviceStatus; the Get form at the line above has no such
		/// channel.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceStatus? TryGetDeviceStatus(this JsonElement element, string propertyName) => element.TryGetStringEnum<DeviceStatus>(propertyName);
		/// <summary>
		/// Treats the element itself as the array; the next overload reads an array held in a named
		/// property.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceStatus> GetDeviceStatusArray(this JsonElement element) => element.GetStringEnumArray<DeviceStatus>();
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceStatus> GetDeviceStatusArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<DeviceStatus>(propertyName);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceStatus>? TryGetDeviceStatusArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<DeviceStatus>(propertyName);
		#endregion
	}
	/// <summary>
	/// XML readers for DeviceStatus. Unlike the object readers, these require a namespace manager,
	/// and when no prefix is given they use the literal "ns".
	/// </summary>
	public static class DeviceStatusXmlSerializer
	{
		#region Read From XmlElement
#pragma warning disable CA1305 // Specify IFormatProvider
		/// <summary>
		/// Reads the element's own content, so unlike every other XML reader in this class it takes
		/// neither a prefix nor a namespace manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceStatus GetDeviceStatusFromElement(this XmlElement element)
			=> element.GetStringEnumFromElement<DeviceStatus>();

		/// <summary>
		/// The null check runs per call. For example, ("status", null, m) forwards ("status", "ns",
		/// m), while any non-null prefix is passed on unchanged. nsmgr gets no fallback here and is
		/// forwarded exactly as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceStatus GetDeviceStatusFromElement(this XmlElement element, string propertyName,
			string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.GetStringEnumFromElement<DeviceStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

		/// <summary>
		/// Same forwarding as the Get form above, but with a nullable result, so an unreadable or
		/// absent value is reported as null rather than as an enum member.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceStatus? TryGetDeviceStatusFromElement(this XmlElement element, string propertyName,
			string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.TryGetStringEnumFromElement<DeviceStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

		/// <summary>
		/// Array form over child elements; the prefix default and nsmgr handling match the
		/// single-value readers.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceStatus> GetDeviceStatusArrayFromElement(this XmlElement element, string propertyName,
			string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.GetStringEnumArrayFromElement<DeviceStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceStatus>? TryGetDeviceStatusArrayFromElement(this XmlElement element, string propertyName,
			string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.TryGetStringEnumArrayFromElement<DeviceStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

		#endregion

		#region Read From XmlElement Attribute
		/// <summary>
		/// Attribute readers mirror the element readers one for one, but look the name up among the
		/// element's attributes rather than its children.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceStatus GetDeviceStatusFromAttribute(this XmlElement element, string propertyName,
			string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.GetStringEnumFromAttribute<DeviceStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceStatus? TryGetDeviceStatusFromAttribute(this XmlElement element, string propertyName,
			string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.TryGetStringEnumFromAttribute<DeviceStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceStatus> GetDeviceStatusArrayFromAttribute(this XmlElement element, string propertyName,
			string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.GetStringEnumArrayFromAttribute<DeviceStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

		/// <summary>
		/// Nullable array form over attributes, with the same "ns" substitution for a null prefix.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceStatus>? TryGetDeviceStatusArrayFromAttribute(this XmlElement element, string propertyName,
			string? defaultPrefix, XmlNamespaceManager nsmgr)
			=> element.TryGetStringEnumArrayFromAttribute<DeviceStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
#pragma warning restore CA1305 // Specify IFormatProvider
		#endregion
	}
}
