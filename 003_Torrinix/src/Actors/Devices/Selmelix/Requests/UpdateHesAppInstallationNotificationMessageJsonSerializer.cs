using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Json serializer for UpdateHesAppInstallationNotificationMessage object
/// </summary>
public static class UpdateHesAppInstallationNotificationMessageJsonSerializer
{
	/// <summary>
	/// Read an UpdateHesAppInstallationNotificationMessage object from a JsonElement
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <returns>A UpdateHesAppInstallationNotificationMessage object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationNotificationMessage GetUpdateHesAppInstallationNotificationMessage(this JsonElement element)
	{
		// Goes straight to the internal JSON constructor, which reads "request" and the base
		// fields from this element.
		return new UpdateHesAppInstallationNotificationMessage(element);
	}

	/// <summary>
	/// Read an UpdateHesAppInstallationNotificationMessage object from a JsonElement property
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <param name="propertyName">Name of the property to read</param>
	/// <returns>A UpdateHesAppInstallationNotificationMessage object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationNotificationMessage GetUpdateHesAppInstallationNotificationMessage(this JsonElement element, string propertyName)
	{
		// Reads the named property and parses it with the single-element overload above.
		return element.GetObject(propertyName, GetUpdateHesAppInstallationNotificationMessage);
	}

	/// <summary>
	/// Try to read an UpdateHesAppInstallationNotificationMessage object from a JsonElement property.
	/// If the property is null or missing, returns null
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <param name="propertyName">Name of the property to read</param>
	/// <returns>A UpdateHesAppInstallationNotificationMessage object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationNotificationMessage TryGetUpdateHesAppInstallationNotificationMessage(this JsonElement element, string propertyName)
	{
		// Unlike GetUpdateHesAppInstallationNotificationMessage, this returns null rather than
		// failing when the property is missing or null.
		return element.TryGetObject(propertyName, GetUpdateHesAppInstallationNotificationMessage);
	}

	/// <summary>
	/// Read an array of UpdateHesAppInstallationNotificationMessage objects from a JsonElement
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <returns>An array of UpdateHesAppInstallationNotificationMessage objects</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesAppInstallationNotificationMessage> GetUpdateHesAppInstallationNotificationMessageArray(this JsonElement element)
	{
		// The element itself must be the JSON array; each item is parsed with the single-element
		// overload.
		return element.GetObjectArray(GetUpdateHesAppInstallationNotificationMessage);
	}

	/// <summary>
	/// Read an array of UpdateHesAppInstallationNotificationMessage objects from a JsonElement property
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <param name="propertyName">Name of the property to read</param>
	/// <returns>An array of UpdateHesAppInstallationNotificationMessage objects</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesAppInstallationNotificationMessage> GetUpdateHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName)
	{
		// Reads the array held under propertyName rather than treating the element as the array.
		return element.GetObjectArray(propertyName, GetUpdateHesAppInstallationNotificationMessage);
	}

	/// <summary>
	/// Try to read an array of UpdateHesAppInstallationNotificationMessage objects from a JsonElement property.
	/// If the property is null or missing, returns null
	/// </summary>
	/// <param name="element">JsonElement to read from</param>
	/// <param name="propertyName">Name of the property to read</param>
	/// <returns>An array of UpdateHesAppInstallationNotificationMessage objects</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesAppInstallationNotificationMessage> TryGetUpdateHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName)
	{
		// Returns null for a missing or null property, not an empty list.
		return element.TryGetObjectArray(propertyName, GetUpdateHesAppInstallationNotificationMessage);
	}
}
