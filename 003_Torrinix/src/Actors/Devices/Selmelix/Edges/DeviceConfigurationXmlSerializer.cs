/*
 * Extension methods on XmlElement build DeviceConfiguration instances from XML elements. Each
 * overload uses "ns" as the prefix when none is given. When no namespace manager is given, it asks
 * for a default one that binds "ns" to urn:ieee:std:2030.5:ns, so callers can omit both arguments.
 * The element-level overload calls the internal XML constructor. The named-property and array
 * overloads hand that overload as the factory to generic helpers, passing the prefix and manager
 * already resolved.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Edges
{
	public static class DeviceConfigurationXmlSerializer
	{
		/// <summary>
		/// For example, a call with no optional arguments uses prefix "ns" and a manager mapping
		/// "ns" to the 2030.5 namespace, so child lookups resolve "ns:configuration".
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceConfiguration GetDeviceConfigurationFromElement(this XmlElement xmlElement,
			string? defaultPrefix = null,
			XmlNamespaceManager ? nsmgr = default)
			=> new(xmlElement,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

		/// <summary>
		/// The same defaults are resolved once here and passed both to the helper and to each
		/// factory call it makes.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceConfiguration GetDeviceConfigurationFromElement(this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager ? nsmgr = default)
			=> xmlElement.GetObjectFromElement(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetDeviceConfigurationFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceConfiguration? TryGetDeviceConfigurationFromElement(this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager ? nsmgr = default)
			=> xmlElement.TryGetObjectFromElement(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetDeviceConfigurationFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceConfiguration> GetDeviceConfigurationArrayFromElement(this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager ? nsmgr = default)
			=> xmlElement.GetObjectArrayFromElement(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetDeviceConfigurationFromElement);

		/// <summary>
		/// Unlike the Get array form, this one declares a nullable list.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceConfiguration>? TryGetDeviceConfigurationArrayFromElement(this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager ? nsmgr = default)
			=> xmlElement.TryGetObjectArrayFromElement(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetDeviceConfigurationFromElement);
	}
}
