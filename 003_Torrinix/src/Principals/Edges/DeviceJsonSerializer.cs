namespace Torrinix.Principals.Edges {
	using Torrinix.Text.Json;
	using System.Text.Json;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	/// <see cref="Device" />
	public static class DeviceJsonSerializer {
		/// <summary>
		///   Gets an instance of <see cref="Device" /> from the json element.
		/// </summary>
		/// <param name="element">The element to build the object from.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Device? GetDevice (
			this JsonElement element
		) {
			// Never null; the nullable return fits the factory delegate shape.
			return new Device (element);
		}

		/// <summary>
		///   Gets an instance of <see cref="Device" /> by
		///   the property name from the json element.
		///   returns null if the property name does not exist in the parent element or the element is null.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Device? GetDevice (
			this JsonElement element,
			string propertyName
		) {
			// Lookup by property name reuses the single-element factory.
			return element.GetObject (propertyName, GetDevice);
		}

		/// <summary>
		///   Gets an instance of <see cref="Device" /> by
		///   the property name from the json element.
		///   Returns null if the property name does not exist in the parent element or the element is null.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static Device? TryGetDevice (
			this JsonElement element,
			string propertyName
		) {
			// A missing property yields null instead of going through GetObject.
			return element.TryGetObject (propertyName, GetDevice);
		}

		/// <summary>
		///   Parses json element array into an array of <see cref="Device" />.
		/// </summary>
		/// <param name="element">The collection to allocate the array from.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Device> GetDeviceArray (
			this JsonElement element
		) {
			// The element itself must be the array; each item goes through GetDevice.
			return element.GetObjectArray (GetDevice);
		}

		/// <summary>
		///   Parses json element array into an array of <see cref="Device" />.
		///   throws <see cref="KeyNotFoundException" />  if the property cannot be found.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Device> GetDeviceArray (
			this JsonElement element,
			string propertyName
		) {
			// A missing property throws KeyNotFoundException; the result is never null.
			return element.GetObjectArray (propertyName, GetDevice);
		}

		/// <summary>
		///   Parses json element array into an array of <see cref="Device" />.
		///   Returns null if the object does not exist.
		/// </summary>
		/// <param name="element">The object to dereference and call the property from.</param>
		/// <param name="propertyName">The property name of the object to pull from the element.</param>
		[MethodImpl (MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Device>? TryGetDeviceArray (
			this JsonElement element,
			string propertyName
		) {
			// Null when the property is absent, distinct from an empty array.
			return element.TryGetObjectArray (propertyName, GetDevice);
		}
	}
}
