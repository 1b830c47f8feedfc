namespace Torrinix.Principals.Edges {
	using System.Xml;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.CompilerServices;

	/// <see cref="Administrator" />
	public static class AdministratorXmlSerializer {
		/// <summary>
		///   Gets an instance of <see cref="Administrator" /> from the xml element.
		/// </summary>
		/// <param name="xmlElement">The element to build the object from.</param>
		/// <param name="defaultPrefix">(optional) The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Administrator? GetAdministratorFromElement (
			this XmlElement xmlElement,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// The constructor needs a non-null prefix and manager, so "ns" and the element's
			// default namespace manager fill in when the caller passes none.
			return new Administrator (
				xmlElement,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager ()
			);
		}

		/// <summary>
		///   Gets an instance of <see cref="Administrator" /> by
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
		public static Administrator? GetAdministratorFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// Defaults are resolved before delegating, so the nested factory call receives
			// explicit values and does not default again.
			return xmlElement.GetObjectFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetAdministratorFromElement
			);
		}

		/// <summary>
		///   Gets an instance of <see cref="Administrator" /> by
		///   the property name from the xml element.
		///   Returns null if the property name does not exist in the parent element or the element is null.
		/// </summary>
		/// <param name="xmlElement">The parent element to dereference and call the property on.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		/// <param name="defaultPrefix">(optional) The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Administrator? TryGetAdministratorFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// A missing element yields null here instead of the KeyNotFoundException thrown by the
			// non-Try overload.
			return xmlElement.TryGetObjectFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetAdministratorFromElement
			);
		}

		/// <summary>
		///   Gets an array of <see cref="Administrator" /> by
		///   property name from the xml element.
		///   If none are found, returns an empty list.
		/// </summary>
		/// <param name="xmlElement">The parent element to dereference and call the property on.</param>
		/// <param name="propertyName">The name of the array of objects.</param>
		/// <param name="defaultPrefix">The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Administrator?> GetAdministratorArrayFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// Items are nullable because the factory's signature is nullable; when nothing matches
			// the result is an empty list.
			return xmlElement.GetObjectArrayFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetAdministratorFromElement
			);
		}

		/// <summary>
		///   Gets an array of <see cref="Administrator" /> by
		///   property name from the xml element.
		///   If none are found, returns null.
		/// </summary>
		/// <param name="xmlElement">The parent element to dereference and call the property on.</param>
		/// <param name="propertyName">The name of the array of objects.</param>
		/// <param name="defaultPrefix">The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Administrator?>? TryGetAdministratorArrayFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// Returns null rather than an empty list when nothing is found.
			return xmlElement.TryGetObjectArrayFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetAdministratorFromElement
			);
		}
	}
}
