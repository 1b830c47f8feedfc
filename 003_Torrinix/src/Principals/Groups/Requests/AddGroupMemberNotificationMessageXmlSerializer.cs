namespace Torrinix.Principals.Groups.Requests {
	using System.Xml;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.CompilerServices;

	/// <see cref="AddGroupMemberNotificationMessage" />
	public static class AddGroupMemberNotificationMessageXmlSerializer {
		/// <summary>
		///   Gets an instance of <see cref="AddGroupMemberNotificationMessage" /> from the xml element.
		/// </summary>
		/// <param name="xmlElement">The element to build the object from.</param>
		/// <param name="defaultPrefix">(optional) The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static AddGroupMemberNotificationMessage? GetAddGroupMemberNotificationMessageFromElement (
			this XmlElement xmlElement,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// Both fallbacks are resolved here so the constructor always gets a non-null prefix
			// and namespace manager; "ns" is the prefix used when none is given.
			return new AddGroupMemberNotificationMessage (
				xmlElement,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager ()
			);
		}

		/// <summary>
		///   Gets an instance of <see cref="AddGroupMemberNotificationMessage" /> by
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
		public static AddGroupMemberNotificationMessage? GetAddGroupMemberNotificationMessageFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// The same "ns" and default-manager fallbacks are applied before delegating, so the
			// factory passed down receives already resolved arguments and does not default again.
			return xmlElement.GetObjectFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetAddGroupMemberNotificationMessageFromElement
			);
		}

		/// <summary>
		///   Gets an instance of <see cref="AddGroupMemberNotificationMessage" /> by
		///   the property name from the xml element.
		///   Returns null if the property name does not exist in the parent element or the element is null.
		/// </summary>
		/// <param name="xmlElement">The parent element to dereference and call the property on.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		/// <param name="defaultPrefix">(optional) The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static AddGroupMemberNotificationMessage? TryGetAddGroupMemberNotificationMessageFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// Try variant: a missing property or element gives null instead of the
			// KeyNotFoundException documented for the overload above.
			return xmlElement.TryGetObjectFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetAddGroupMemberNotificationMessageFromElement
			);
		}

		/// <summary>
		///   Gets an array of <see cref="AddGroupMemberNotificationMessage" /> by
		///   property name from the xml element.
		///   If none are found, returns an empty list.
		/// </summary>
		/// <param name="xmlElement">The parent element to dereference and call the property on.</param>
		/// <param name="propertyName">The name of the array of objects.</param>
		/// <param name="defaultPrefix">The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddGroupMemberNotificationMessage?> GetAddGroupMemberNotificationMessageArrayFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// Items are typed nullable because the element factory's return type is nullable; per
			// the summary an absent property yields an empty list, not null.
			return xmlElement.GetObjectArrayFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetAddGroupMemberNotificationMessageFromElement
			);
		}

		/// <summary>
		///   Gets an array of <see cref="AddGroupMemberNotificationMessage" /> by
		///   property name from the xml element.
		///   If none are found, returns null.
		/// </summary>
		/// <param name="xmlElement">The parent element to dereference and call the property on.</param>
		/// <param name="propertyName">The name of the array of objects.</param>
		/// <param name="defaultPrefix">The default xml prefix, (ns by default).</param>
		/// <param name="nsmgr">(optional) The optional parent <see cref="XmlNamespaceManager" />.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddGroupMemberNotificationMessage?>? TryGetAddGroupMemberNotificationMessageArrayFromElement (
			this XmlElement xmlElement,
			string propertyName,
			string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null
		) {
			// Returns null rather than an empty list when nothing is found, so callers can tell
			// absence apart from an empty collection.
			return xmlElement.TryGetObjectArrayFromElement (
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager (),
				GetAddGroupMemberNotificationMessageFromElement
			);
		}
	}
}
