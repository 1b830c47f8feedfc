/*
 * JSON extension readers for AddHesAppInstallationNotificationMessage, laid out like the charging
 * station readers. The element-level overload builds the message, and the other overloads pass it
 * to the shared object and array helpers.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// JsonElement is fully qualified in every signature because System.Text.Json is not imported here.
/// </summary>
public static class AddHesAppInstallationNotificationMessageJsonSerializer
{
	/// <summary>
	/// new(element) relies on the message type having a constructor that accepts a JsonElement; the
	/// element must be the message object itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHesAppInstallationNotificationMessage GetAddHesAppInstallationNotificationMessage(this System.Text.Json.JsonElement element)
		=> new(element);

	/// <summary>
	/// Finds propertyName on the parent element and converts its value with the overload above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHesAppInstallationNotificationMessage GetAddHesAppInstallationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetAddHesAppInstallationNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHesAppInstallationNotificationMessage TryGetAddHesAppInstallationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetAddHesAppInstallationNotificationMessage);

	/// <summary>
	/// Treats the element itself as an array and converts each item with the single-object reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHesAppInstallationNotificationMessage> GetAddHesAppInstallationNotificationMessageArray(this System.Text.Json.JsonElement element)
		=> element.GetObjectArray(GetAddHesAppInstallationNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHesAppInstallationNotificationMessage> GetAddHesAppInstallationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetAddHesAppInstallationNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHesAppInstallationNotificationMessage> TryGetAddHesAppInstallationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetAddHesAppInstallationNotificationMessage);
}
