namespace Torrinix.Principals.Edges {
	using System.Xml;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.CompilerServices;

	/// <see cref="Device" />
	public static class DeviceXmlSerializer {
		/// <summary>
		///   Gets an instance of <see cref="Device" /> from the xml element.
		/// </summary>
		/// <param name="xmlElement">The element to build the object from.</param>
		/// <param name="defaultPrefix">(optional) The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Device? GetDeviceFromElement (
			this XmlElement xmlElement,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// "ns" and the element's default namespace manager fill in for omitted arguments,
			// since the constructor requires both.
			return new Device (
				xmlElement,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager ()
			);
		}

		/// <summary>
		///   Gets an instance of <see cref="Device" /> by
		///   property name from the xml element.
		/// </summary>
		/// <param name="xmlElement">The parent element to dereference and call the property on.</param>
		/// <param name="propertyName">The name of the property or element.</param>
		/// <param name="defaultPrefix">The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		/// <exception cref="KeyNotFoundException">
		///   throws this if the <paramref name="propertyName" /> element or attribute was not found.
		/// </exception>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Device? GetDeviceFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// Defaults are resolved here before the nested factory receives them.
			return xmlElement.GetObjectFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetDeviceFromElement
			);
		}

		/// <summary>
		///   Gets an instance of <see cref="Device" /> by
		///   the property name from the xml element.
		///   Returns null if the property name does not exist in the parent element or the element is null.
		/// </summary>
		/// <param name="xmlElement">The parent element to dereference and call the property on.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		/// <param name="defaultPrefix">(optional) The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Device? TryGetDeviceFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// A missing element gives null rather than an exception.
			return xmlElement.TryGetObjectFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetDeviceFromElement
			);
		}

		/// <summary>
		///   Gets an array of <see cref="Device" /> by
		///   property name from the xml element.
		///   If none are found, returns an empty list.
		/// </summary>
		/// <param name="xmlElement">The parent element to dereference and call the property on.</param>
		/// <param name="propertyName">The name of the array of objects.</param>
		/// <param name="defaultPrefix">The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Device?> GetDeviceArrayFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// Nullable items follow the factory signature; nothing found gives an empty list.
			return xmlElement.GetObjectArrayFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetDeviceFromElement
			);
		}

		/// <summary>
		///   Gets an array of <see cref="Device" /> by
		///   property name from the xml element.
		///   If none are found, returns null.
		/// </summary>
		/// <param name="xmlElement">The parent element to dereference and call the property on.</param>
		/// <param name="propertyName">The name of the array of objects.</param>
		/// <param name="defaultPrefix">The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Device?>? TryGetDeviceArrayFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// Nothing found gives null instead of an empty list.
			return xmlElement.TryGetObjectArrayFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetDeviceFromElement
			);
		}
	}
}
