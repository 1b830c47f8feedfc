using System;
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;
using NotNullAttribute=System.Diagnostics.CodeAnalysis.NotNullAttribute;
using MaybeNullAttribute=System.Diagnostics.CodeAnalysis.MaybeNullAttribute;
using System.Runtime.CompilerServices;
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;
#nullable disable
#pragma warning disable

/// <summary>
/// Extension methods that read RemoveWeatherStationNotificationMessage values out of JSON. Every
/// overload funnels into the single-element reader, which calls the message's own JsonElement
/// constructor, so any change to how the message reads its fields is picked up here without edits.
/// The array and object helpers come from Torrinix.Text.Json; the Try variants differ from the Get
/// variants only in how they treat a property that is absent, and callers that must tolerate a
/// missing member should use them rather than catching exceptions.
/// </summary>
public static class RemoveWeatherStationNotificationMessageJsonSerializer
{
	#region Array Methods

	/// <summary>
	/// Deserializes a JsonElement instance into a RemoveWeatherStationNotificationMessage array
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveWeatherStationNotificationMessage> GetRemoveWeatherStationNotificationMessageArray (this JsonElement element)
		=> element.GetObjectArray(GetRemoveWeatherStationNotificationMessage); 

	/// <summary>
	/// Deserializes a JsonElement instance into a RemoveWeatherStationNotificationMessage array
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveWeatherStationNotificationMessage> GetRemoveWeatherStationNotificationMessageArray (this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetRemoveWeatherStationNotificationMessage);

	/// <summary>
	/// Deserializes a JsonElement instance for a given propertyName into a RemoveWeatherStationNotificationMessage array
	/// </summary>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveWeatherStationNotificationMessage> TryGetRemoveWeatherStationNotificationMessageArray (this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetRemoveWeatherStationNotificationMessage);

	#endregion Array Methods

	#region Implementations

	/// <summary>
	/// This method will deserialize a RemoveWeatherStationNotificationMessage object from the provided JsonElement object
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveWeatherStationNotificationMessage GetRemoveWeatherStationNotificationMessage (this JsonElement element)
		=> new RemoveWeatherStationNotificationMessage(element);

	/// <summary>
	/// This method will deserialize a RemoveWeatherStationNotificationMessage object from the provided JsonElement object
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveWeatherStationNotificationMessage GetRemoveWeatherStationNotificationMessage (this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetRemoveWeatherStationNotificationMessage);

	/// <summary>
	/// This method will try and  deserialize a RemoveWeatherStationNotificationMessage object from the 
	/// provided JsonElement object.  If the jsonElement doesn't have the specified property name
	/// this method will return null
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveWeatherStationNotificationMessage TryGetRemoveWeatherStationNotificationMessage (this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetRemoveWeatherStationNotificationMessage);

	#endregion Implementations
}
