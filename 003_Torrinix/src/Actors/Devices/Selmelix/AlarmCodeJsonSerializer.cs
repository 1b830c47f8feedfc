/*
 * Extension methods on JsonElement that turn JSON into AlarmCode values. The element-only overload
 * calls the internal JsonElement constructor. The other overloads pass that overload to the
 * Torrinix.Text.Json helpers GetObject, TryGetObject, GetObjectArray and TryGetObjectArray.
 */
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;
public static class AlarmCodeJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AlarmCode GetAlarmCode(this JsonElement element)
	=> new AlarmCode(element);

	/// <summary>
	/// GetAlarmCode is passed as the converter for the value found under propertyName; the Try
	/// variant differs only in calling TryGetObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AlarmCode GetAlarmCode(this JsonElement element, string propertyName)
	=> element.GetObject(propertyName, GetAlarmCode);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AlarmCode TryGetAlarmCode(this JsonElement element, string propertyName)
	=> element.TryGetObject(propertyName, GetAlarmCode);


	/// <summary>
	/// The element itself is read as the array, with no property lookup.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AlarmCode> GetAlarmCodeArray(this JsonElement element)
	=> element.GetObjectArray(GetAlarmCode);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AlarmCode> GetAlarmCodeArray(this JsonElement element, string propertyName)
	=> element.GetObjectArray(propertyName, GetAlarmCode);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AlarmCode> TryGetAlarmCodeArray(this JsonElement element, string propertyName)
	=> element.TryGetObjectArray(propertyName, GetAlarmCode);

}
