/*
 * Reads SelmelixDeviceDefinition values from XML elements, one at a time or as lists. Each
 * overload first replaces a null prefix or namespace manager with a default. The single-element
 * form then calls the type's XML constructor directly. The property-name forms pass that
 * single-element method to the XML extension helpers, which locate and iterate the matching
 * elements.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
	#nullable disable
	#pragma warning disable CS8669
	/// <summary>
	/// Extension methods that read SelmelixDeviceDefinition from XML; they mirror the JSON readers.
	/// </summary>
	public static class SelmelixDeviceDefinitionXmlSerializer
	{
		/// <summary>
		/// Because ?? replaces only null, a caller passing "" as prefix keeps "", while null
		/// becomes "ns". The manager is built from the element only when none is supplied.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixDeviceDefinition GetSelmelixDeviceDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new SelmelixDeviceDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

		/// <summary>
		/// Defaults are resolved before the helper runs, so the lookup and the per-item reader
		/// passed as a method group receive the same prefix and manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixDeviceDefinition GetSelmelixDeviceDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceDefinitionFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixDeviceDefinition TryGetSelmelixDeviceDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceDefinitionFromElement);

		/// <summary>
		/// All items in the list are read with one shared prefix and namespace manager, resolved
		/// once here.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixDeviceDefinition> GetSelmelixDeviceDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceDefinitionFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixDeviceDefinition> TryGetSelmelixDeviceDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceDefinitionFromElement);

	}
}
