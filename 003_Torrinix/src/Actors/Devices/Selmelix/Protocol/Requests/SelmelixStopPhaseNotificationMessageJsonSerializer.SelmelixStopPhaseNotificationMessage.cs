using System.Text.Json;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// /// Provides JSON deserialization operations for the <see cref="SelmelixStopPhaseNotificationMessage"/> class.
/// </summary>
public static class SelmelixStopPhaseNotificationMessageJsonSerializer
{
	/// <summary>
	/// Extension method for SelmelixStopPhaseNotificationMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseNotificationMessage GetSelmelixStopPhaseNotificationMessage(this JsonElement element)
	{
		// This type adds no fields, so the base constructor reads everything from the element.
		return new (element);
	}
	/// <summary>
	/// Extension method for SelmelixStopPhaseNotificationMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseNotificationMessage GetSelmelixStopPhaseNotificationMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, static element => element.GetSelmelixStopPhaseNotificationMessage()!);
	/// <summary>
	/// Extension method for SelmelixStopPhaseNotificationMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseNotificationMessage? TryGetSelmelixStopPhaseNotificationMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, static element => element.GetSelmelixStopPhaseNotificationMessage()!);
	/// <summary>
	/// Extension method for SelmelixStopPhaseNotificationMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseNotificationMessage?>? GetSelmelixStopPhaseNotificationMessageArray(this JsonElement element)
		=> element.GetObjectArray(static element => element.GetSelmelixStopPhaseNotificationMessage()!);
	/// <summary>
	/// Extension method for SelmelixStopPhaseNotificationMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseNotificationMessage?>? GetSelmelixStopPhaseNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, static element => element.GetSelmelixStopPhaseNotificationMessage()!);
	/// <summary>
	/// Extension method for SelmelixStopPhaseNotificationMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseNotificationMessage?>? TryGetSelmelixStopPhaseNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, static element => element.GetSelmelixStopPhaseNotificationMessage()!);

}
