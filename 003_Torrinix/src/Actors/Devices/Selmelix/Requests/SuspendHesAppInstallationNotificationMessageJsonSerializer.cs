using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
#nullable enable

	/// <summary>
	/// Extensions for SuspendHesAppInstallationNotificationMessage
	/// </summary>
	public static class SuspendHesAppInstallationNotificationMessageJsonSerializer
	{
		/// <summary>
		/// Gets an object of type SuspendHesAppInstallationNotificationMessage from the specified JsonElement.
		/// </summary>
		/// <param name="element">The element from which to extract the property value.</param>
		/// <returns>The object of type SuspendHesAppInstallationNotificationMessage represented by the specified element.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationNotificationMessage GetSuspendHesAppInstallationNotificationMessage(this JsonElement element)
		{
			// The constructor reads the embedded request from the "request" property before the
			// base reads the rest, so that property must be present in the element.
			return new SuspendHesAppInstallationNotificationMessage(element);
		}

		/// <summary>
		/// Gets an object of type SuspendHesAppInstallationNotificationMessage for the specified property name.
		/// </summary>
		/// <param name="element">The element from which to extract the property value.</param>
		/// <param name="propertyName">The name of the property who's value is to be extracted.</param>
		/// <returns>The object of type SuspendHesAppInstallationNotificationMessage represented by the specified element.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationNotificationMessage GetSuspendHesAppInstallationNotificationMessage(this JsonElement element, string propertyName)
		{
			// Reads the named property with the same single-object reader, keeping nested and
			// top-level parsing identical.
			return element.GetObject(propertyName, GetSuspendHesAppInstallationNotificationMessage);
		}

		/// <summary>
		/// Tries to get an object of type SuspendHesAppInstallationNotificationMessage for the specified property name.
		/// </summary>
		/// <param name="element">The element from which to extract the property value.</param>
		/// <param name="propertyName">The name of the property who's value is to be extracted.</param>
		/// <returns>The object of type SuspendHesAppInstallationNotificationMessage represented by the specified element.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationNotificationMessage? TryGetSuspendHesAppInstallationNotificationMessage(this JsonElement element, string propertyName)
		{
			// Returns null instead of failing when the property cannot be read; callers must check
			// for it.
			return element.TryGetObject(propertyName, GetSuspendHesAppInstallationNotificationMessage);
		}

		/// <summary>
		/// Gets an array of type SuspendHesAppInstallationNotificationMessage from the element's array items.
		/// </summary>
		/// <param name="element">The element containing the array.</param>
		/// <returns>An array of type SuspendHesAppInstallationNotificationMessage represented by the array.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SuspendHesAppInstallationNotificationMessage> GetSuspendHesAppInstallationNotificationMessageArray(this JsonElement element)
		{
			// Each item must be a full notification object, including its "request" property.
			return element.GetObjectArray(GetSuspendHesAppInstallationNotificationMessage);
		}

		/// <summary>
		/// Gets an array of type SuspendHesAppInstallationNotificationMessage for the specified property name.
		/// </summary>
		/// <param name="element">The element from which to extract the property value.</param>
		/// <param name="propertyName">The name of the property who's value is to be extracted.</param>
		/// <returns>An array of type SuspendHesAppInstallationNotificationMessage represented by the specified element.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SuspendHesAppInstallationNotificationMessage> GetSuspendHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName)
		{
			// The named property must be an array of notification objects, each read with the
			// single-object reader.
			return element.GetObjectArray(propertyName, GetSuspendHesAppInstallationNotificationMessage);
		}

		/// <summary>
		/// Tries to get an array of type SuspendHesAppInstallationNotificationMessage for the specified property name.
		/// </summary>
		/// <param name="element">The element from which to extract the property value.</param>
		/// <param name="propertyName">The name of the property who's value is to be extracted.</param>
		/// <returns>An array of type SuspendHesAppInstallationNotificationMessage represented by the specified element.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SuspendHesAppInstallationNotificationMessage>? TryGetSuspendHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName)
		{
			// A missing property yields null, not an empty list, so callers should tell the two
			// apart.
			return element.TryGetObjectArray(propertyName, GetSuspendHesAppInstallationNotificationMessage);
		}

	}
#nullable restore
}
