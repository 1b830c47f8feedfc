/*
 * Extension methods that read UpdateHesApplicationVersionNotificationMessage values out of
 * System.Text.Json elements. The parameterless overload invokes the type's constructor that takes
 * a JsonElement. The other overloads reuse that overload as the per-object reader for
 * Torrinix.Text.Json helpers, covering a named property, the element as an array, and an array
 * under a named property. The Try variants return nullable results.
 */
namespace Torrinix.Actors.HesApplications.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Text.Json;

public static class UpdateHesApplicationVersionNotificationMessageJsonSerializer
{
	/// <summary>
	/// The element passed in must be the notification object itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesApplicationVersionNotificationMessage GetUpdateHesApplicationVersionNotificationMessage(this JsonElement element)
		=> new(json: element);

	/// <summary>
	/// Reads the value under propertyName and converts it with the overload above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesApplicationVersionNotificationMessage GetUpdateHesApplicationVersionNotificationMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName: propertyName, GetUpdateHesApplicationVersionNotificationMessage);

	/// <summary>
	/// As the Get overload, but the result type allows null when the helper finds nothing usable.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesApplicationVersionNotificationMessage? TryGetUpdateHesApplicationVersionNotificationMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName: propertyName, GetUpdateHesApplicationVersionNotificationMessage);

	/// <summary>
	/// The element itself is the array; each item becomes one notification.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesApplicationVersionNotificationMessage> GetUpdateHesApplicationVersionNotificationMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetUpdateHesApplicationVersionNotificationMessage);

	/// <summary>
	/// Reads the array held by propertyName, converting each item with the single-object overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesApplicationVersionNotificationMessage> GetUpdateHesApplicationVersionNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetUpdateHesApplicationVersionNotificationMessage);

	/// <summary>
	/// Nullable counterpart of the named-array read.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesApplicationVersionNotificationMessage>? TryGetUpdateHesApplicationVersionNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetUpdateHesApplicationVersionNotificationMessage);
}
