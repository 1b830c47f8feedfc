using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Json serializer for UpdateHesAppInstallationRequestMessage object
/// </summary>
public static class UpdateHesAppInstallationRequestMessageJsonSerializer
{
	/// <summary>
	/// Read an UpdateHesAppInstallationRequestMessage object from a JsonElement
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <returns>A UpdateHesAppInstallationRequestMessage object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationRequestMessage GetUpdateHesAppInstallationRequestMessage(this JsonElement element)
	{
		// Goes straight to the internal JSON constructor, which reads "request" and the base
		// fields from this element.
		return new UpdateHesAppInstallationRequestMessage(element);
	}

	/// <summary>
	/// Read an UpdateHesAppInstallationRequestMessage object from a JsonElement property
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <param name="propertyName">Name of the property to read</param>
	/// <returns>A UpdateHesAppInstallationRequestMessage object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationRequestMessage GetUpdateHesAppInstallationRequestMessage(this JsonElement element, string propertyName)
	{
		// Reads the named property and parses it with the single-element overload above.
		return element.GetObject(propertyName, GetUpdateHesAppInstallationRequestMessage);
	}

	/// <summary>
	/// Try to read an UpdateHesAppInstallationRequestMessage object from a JsonElement property.
	/// If the property is null or missing, returns null
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <param name="propertyName">Name of the property to read</param>
	/// <returns>A UpdateHesAppInstallationRequestMessage object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationRequestMessage TryGetUpdateHesAppInstallationRequestMessage(this JsonElement element, string propertyName)
	{
		// Unlike GetUpdateHesAppInstallationRequestMessage, this returns null rather than failing
		// when the property is missing or null.
		return element.TryGetObject(propertyName, GetUpdateHesAppInstallationRequestMessage);
	}

	/// <summary>
	/// Read an array of UpdateHesAppInstallationRequestMessage objects from a JsonElement
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <returns>An array of UpdateHesAppInstallationRequestMessage objects</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesAppInstallationRequestMessage> GetUpdateHesAppInstallationRequestMessageArray(this JsonElement element)
	{
		// The element itself must be the JSON array; each item is parsed with the single-element
		// overload.
		return element.GetObjectArray(GetUpdateHesAppInstallationRequestMessage);
	}

	/// <summary>
	/// Read an array of UpdateHesAppInstallationRequestMessage objects from a JsonElement property
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <param name="propertyName">Name of the property to read</param>
	/// <returns>An array of UpdateHesAppInstallationRequestMessage objects</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesAppInstallationRequestMessage> GetUpdateHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName)
	{
		// Reads the array held under propertyName rather than treating the element as the array.
		return element.GetObjectArray(propertyName, GetUpdateHesAppInstallationRequestMessage);
	}

	/// <summary>
	/// Try to read an array of UpdateHesAppInstallationRequestMessage objects from a JsonElement property.
	/// If the property is null or missing, returns null
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <param name="propertyName">Name of the property to read</param>
	/// <returns>An array of UpdateHesAppInstallationRequestMessage objects</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesAppInstallationRequestMessage> TryGetUpdateHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName)
	{
		// Returns null for a missing or null property, not an empty list.
		return element.TryGetObjectArray(propertyName, GetUpdateHesAppInstallationRequestMessage);
	}

}
