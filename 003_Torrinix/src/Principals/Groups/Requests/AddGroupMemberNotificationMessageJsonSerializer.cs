namespace Torrinix.Principals.Groups.Requests {
	using Torrinix.Text.Json;
	using System.Text.Json;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	/// <see cref="AddGroupMemberNotificationMessage" />
	public static class AddGroupMemberNotificationMessageJsonSerializer {
		/// <summary>
		///   Gets an instance of <see cref="AddGroupMemberNotificationMessage" /> from the json element.
		/// </summary>
		/// <param name="element">The element to build the object from.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static AddGroupMemberNotificationMessage? GetAddGroupMemberNotificationMessage (
			this JsonElement element
		) {
			// Always returns a new instance, never null, despite the nullable return type; the
			// nullable signature lets it serve as the element factory passed to GetObject and the
			// array helpers.
			return new AddGroupMemberNotificationMessage (element);
		}

		/// <summary>
		///   Gets an instance of <see cref="AddGroupMemberNotificationMessage" /> by
		///   the property name from the json element.
		///   returns null if the property name does not exist in the parent element or the element is null.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static AddGroupMemberNotificationMessage? GetAddGroupMemberNotificationMessage (
			this JsonElement element,
			string propertyName
		) {
			// Passes the single-element overload as a method group, so every read by property name
			// builds the message the same way as a direct read.
			return element.GetObject (propertyName, GetAddGroupMemberNotificationMessage);
		}

		/// <summary>
		///   Gets an instance of <see cref="AddGroupMemberNotificationMessage" /> by
		///   the property name from the json element.
		///   Returns null if the property name does not exist in the parent element or the element is null.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static AddGroupMemberNotificationMessage? TryGetAddGroupMemberNotificationMessage (
			this JsonElement element,
			string propertyName
		) {
			// Uses TryGetObject rather than GetObject, so an absent property gives null here
			// instead of going through the stricter lookup.
			return element.TryGetObject (propertyName, GetAddGroupMemberNotificationMessage);
		}

		/// <summary>
		///   Parses json element array into an array of <see cref="AddGroupMemberNotificationMessage" />.
		/// </summary>
		/// <param name="element">The collection to allocate the array from.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddGroupMemberNotificationMessage> GetAddGroupMemberNotificationMessageArray (
			this JsonElement element
		) {
			// The element itself is treated as the array; each item is handed to the
			// single-element factory in turn.
			return element.GetObjectArray (GetAddGroupMemberNotificationMessage);
		}

		/// <summary>
		///   Parses json element array into an array of <see cref="AddGroupMemberNotificationMessage" />.
		///   throws <see cref="KeyNotFoundException" />  if the property cannot be found.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddGroupMemberNotificationMessage> GetAddGroupMemberNotificationMessageArray (
			this JsonElement element,
			string propertyName
		) {
			// The list result is non-nullable, so a missing property cannot come back as null; the
			// summary says it throws KeyNotFoundException instead.
			return element.GetObjectArray (propertyName, GetAddGroupMemberNotificationMessage);
		}

		/// <summary>
		///   Parses json element array into an array of <see cref="AddGroupMemberNotificationMessage" />.
		///   Returns null if the object does not exist.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddGroupMemberNotificationMessage>? TryGetAddGroupMemberNotificationMessageArray (
			this JsonElement element,
			string propertyName
		) {
			// Nullable counterpart of the overload above: a missing property yields null rather
			// than an exception, so callers must check the result.
			return element.TryGetObjectArray (propertyName, GetAddGroupMemberNotificationMessage);
		}
	}
}
