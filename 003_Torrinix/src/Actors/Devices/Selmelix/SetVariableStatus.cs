/*
 * Reads SetVariableStatus values from JSON and XML by forwarding each call to a shared generic
 * string-enum helper, with SetVariableStatus as the type argument. The JSON class covers a single
 * value, a named property, an optional property and arrays. The XML class covers the same shapes
 * twice, once for child elements and once for attributes. Unlike the object readers in the other
 * two files, the XML methods here default only the prefix, to "ns", and pass the namespace manager
 * through unchanged, even when it is null.
 */
using Torrinix.Text.Json; // Json Serializer Extentions

using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization; // Xml Serializer Extentions
namespace Torrinix.Actors.Devices.Selmelix;
    /// <summary>
    /// Each method forwards in one line. The overloads without propertyName pass no name to the
    /// helper, and the others hand the name over to pick a property.
    /// </summary>
    public static class
#nullable disable
        SetVariableStatusJsonSerializer
#nullable restore
    {
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus GetSetVariableStatus(this JsonElement element) {
			return element.GetStringEnum<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>();
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus GetSetVariableStatus(this JsonElement element, string propertyName) {
			return element.GetStringEnum<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus? TryGetSetVariableStatus(this JsonElement element, string propertyName) {
			// The return is a nullable SetVariableStatus, so the caller must handle a null result.
			return element.TryGetStringEnum<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus> GetSetVariableStatusArray(this JsonElement element) {
			return element.GetStringEnumArray<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>();
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus> GetSetVariableStatusArray(this JsonElement element, string propertyName) {
			return element.GetStringEnumArray<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus> TryGetSetVariableStatusArray(this JsonElement element, string propertyName) {
			return element.TryGetStringEnumArray<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName);
		}
	}
    /// <summary>
    /// No parameter here has a default value, so callers must pass every argument explicitly,
    /// including any nulls.
    /// </summary>
    public static class
#nullable disable
        SetVariableStatusXmlSerializer
#nullable restore
    {
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus GetSetVariableStatusFromElement(this XmlElement element) {
			// Passes no name, prefix or manager, so the "ns" prefix default is not applied on this
			// path.
			return element.GetStringEnumFromElement<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>();
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus GetSetVariableStatusFromElement(this XmlElement element, string? propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) {
			// Only defaultPrefix is defaulted. A null nsmgr reaches the helper as null, whereas
			// the object readers build a manager from DefaultNamespaceManager.
			return element.GetStringEnumFromElement<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus? TryGetSetVariableStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) {
			return element.TryGetStringEnumFromElement<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus> GetSetVariableStatusArrayFromElement(this XmlElement element, string? propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) {
			return element.GetStringEnumArrayFromElement<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus> TryGetSetVariableStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) {
			return element.TryGetStringEnumArrayFromElement<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}

		/// <summary>
		/// The attribute readers mirror the element readers one for one, with the same "ns" prefix
		/// default and the manager passed through as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus GetSetVariableStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) {
			return element.GetStringEnumFromAttribute<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus? TryGetSetVariableStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) {
			return element.TryGetStringEnumFromAttribute<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus> GetSetVariableStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) {
			// Reads a list from a named attribute rather than from repeated child elements. The
			// generic helper decides how the attribute's text becomes several values.
			return element.GetStringEnumArrayFromAttribute<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus> TryGetSetVariableStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) {
			return element.TryGetStringEnumArrayFromAttribute<global::Torrinix.Actors.Devices.Selmelix.SetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
		}
	}
