namespace Torrinix.Principals.Edges {
	using Torrinix.Text.Json;
	using System.Text.Json;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	/// <see cref="Administrator" />
	public static class AdministratorJsonSerializer {
		/// <summary>
		///   Gets an instance of <see cref="Administrator" /> from the json element.
		/// </summary>
		/// <param name="element">The element to build the object from.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Administrator? GetAdministrator (
			this JsonElement element
		) {
			// Never returns null; the nullable return type only lets this serve as the factory for
			// the lookup and array helpers.
			return new Administrator (element);
		}

		/// <summary>
		///   Gets an instance of <see cref="Administrator" /> by
		///   the property name from the json element.
		///   returns null if the property name does not exist in the parent element or the element is null.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Administrator? GetAdministrator (
			this JsonElement element,
			string propertyName
		) {
			// Passes the single-element overload as a method group, so a lookup by property name
			// builds the value the same way as a direct read.
			return element.GetObject (propertyName, GetAdministrator);
		}

		/// <summary>
		///   Gets an instance of <see cref="Administrator" /> by
		///   the property name from the json element.
		///   Returns null if the property name does not exist in the parent element or the element is null.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Administrator? TryGetAdministrator (
			this JsonElement element,
			string propertyName
		) {
			// The Try variant returns null for a missing property instead of taking the stricter
			// GetObject path.
			return element.TryGetObject (propertyName, GetAdministrator);
		}

		/// <summary>
		///   Parses json element array into an array of <see cref="Administrator" />.
		/// </summary>
		/// <param name="element">The collection to allocate the array from.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Administrator> GetAdministratorArray (
			this JsonElement element
		) {
			// The element itself must be the JSON array; each item is built by GetAdministrator.
			return element.GetObjectArray (GetAdministrator);
		}

		/// <summary>
		///   Parses json element array into an array of <see cref="Administrator" />.
		///   throws <see cref="KeyNotFoundException" />  if the property cannot be found.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Administrator> GetAdministratorArray (
			this JsonElement element,
			string propertyName
		) {
			// The result is non-nullable, so a missing property throws KeyNotFoundException rather
			// than returning null or an empty list.
			return element.GetObjectArray (propertyName, GetAdministrator);
		}

		/// <summary>
		///   Parses json element array into an array of <see cref="Administrator" />.
		///   Returns null if the object does not exist.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Administrator>? TryGetAdministratorArray (
			this JsonElement element,
			string propertyName
		) {
			// Returns null when the property is absent, so callers must tell absence apart from an
			// empty array.
			return element.TryGetObjectArray (propertyName, GetAdministrator);
		}
	}
}
