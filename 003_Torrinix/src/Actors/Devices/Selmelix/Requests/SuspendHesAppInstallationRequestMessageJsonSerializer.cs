using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
#nullable enable

	/// <summary>
	/// Extensions for SuspendHesAppInstallationRequestMessage
	/// </summary>
	public static class SuspendHesAppInstallationRequestMessageJsonSerializer
	{
		/// <summary>
		/// Gets an object of type SuspendHesAppInstallationRequestMessage from the specified JsonElement.
		/// </summary>
		/// <param name="element">The element from which to extract the property value.</param>
		/// <returns>The object of type SuspendHesAppInstallationRequestMessage represented by the specified element.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationRequestMessage GetSuspendHesAppInstallationRequestMessage(this JsonElement element)
		{
			// The JSON constructor is internal, so code outside this assembly reads the message
			// through these extensions rather than constructing it directly.
			return new SuspendHesAppInstallationRequestMessage(element);
		}

		/// <summary>
		/// Gets an object of type SuspendHesAppInstallationRequestMessage for the specified property name.
		/// </summary>
		/// <param name="element">The element from which to extract the property value.</param>
		/// <param name="propertyName">The name of the property who's value is to be extracted.</param>
		/// <returns>The object of type SuspendHesAppInstallationRequestMessage represented by the specified element.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationRequestMessage GetSuspendHesAppInstallationRequestMessage(this JsonElement element, string propertyName)
		{
			// The single-object reader is passed as a method group, so the property is read with
			// the same logic used for a bare element; GetObject decides what happens when the
			// property is absent.
			return element.GetObject(propertyName, GetSuspendHesAppInstallationRequestMessage);
		}

		/// <summary>
		/// Tries to get an object of type SuspendHesAppInstallationRequestMessage for the specified property name.
		/// </summary>
		/// <param name="element">The element from which to extract the property value.</param>
		/// <param name="propertyName">The name of the property who's value is to be extracted.</param>
		/// <returns>The object of type SuspendHesAppInstallationRequestMessage represented by the specified element.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationRequestMessage? TryGetSuspendHesAppInstallationRequestMessage(this JsonElement element, string propertyName)
		{
			// Unlike the overload above, this returns null when the property cannot be read, so
			// callers must handle a missing message.
			return element.TryGetObject(propertyName, GetSuspendHesAppInstallationRequestMessage);
		}

		/// <summary>
		/// Gets an array of type SuspendHesAppInstallationRequestMessage from the element's array items.
		/// </summary>
		/// <param name="element">The element containing the array.</param>
		/// <returns>An array of type SuspendHesAppInstallationRequestMessage represented by the array.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SuspendHesAppInstallationRequestMessage> GetSuspendHesAppInstallationRequestMessageArray(this JsonElement element)
		{
			// Each array item is read with the single-object reader, so every item must be a JSON
			// object shaped like a full message.
			return element.GetObjectArray(GetSuspendHesAppInstallationRequestMessage);
		}

		/// <summary>
		/// Gets an array of type SuspendHesAppInstallationRequestMessage for the specified property name.
		/// </summary>
		/// <param name="element">The element from which to extract the property value.</param>
		/// <param name="propertyName">The name of the property who's value is to be extracted.</param>
		/// <returns>An array of type SuspendHesAppInstallationRequestMessage represented by the specified element.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SuspendHesAppInstallationRequestMessage> GetSuspendHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName)
		{
			// The property named here must hold an array; its items are read one by one with the
			// single-object reader.
			return element.GetObjectArray(propertyName, GetSuspendHesAppInstallationRequestMessage);
		}

		/// <summary>
		/// Tries to get an array of type SuspendHesAppInstallationRequestMessage for the specified property name.
		/// </summary>
		/// <param name="element">The element from which to extract the property value.</param>
		/// <param name="propertyName">The name of the property who's value is to be extracted.</param>
		/// <returns>An array of type SuspendHesAppInstallationRequestMessage represented by the specified element.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SuspendHesAppInstallationRequestMessage>? TryGetSuspendHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName)
		{
			// Nullable result: callers get null rather than an empty list when the property cannot
			// be read.
			return element.TryGetObjectArray(propertyName, GetSuspendHesAppInstallationRequestMessage);
		}

	}
#nullable restore
}
