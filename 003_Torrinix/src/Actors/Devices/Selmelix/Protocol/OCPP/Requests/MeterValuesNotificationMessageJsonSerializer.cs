/*
 * Extension methods on JsonElement that build MeterValuesNotificationMessage through its internal
 * JSON constructor. The single-element reader is the core step. The named-property, Try and array
 * overloads pass it as a delegate to the Torrinix.Text.Json helpers GetObject, TryGetObject,
 * GetObjectArray and TryGetObjectArray, which do the lookup and iteration. The Try variants return
 * nullable values.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class MeterValuesNotificationMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesNotificationMessage GetMeterValuesNotificationMessage( this JsonElement element ) => new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesNotificationMessage GetMeterValuesNotificationMessage( this JsonElement element, string propertyName ) => element.GetObject(propertyName, GetMeterValuesNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesNotificationMessage? TryGetMeterValuesNotificationMessage( this JsonElement element, string propertyName ) => element.TryGetObject(propertyName, GetMeterValuesNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MeterValuesNotificationMessage> GetMeterValuesNotificationMessageArray( this JsonElement element ) => element.GetObjectArray(GetMeterValuesNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MeterValuesNotificationMessage> GetMeterValuesNotificationMessageArray( this JsonElement element, string propertyName ) => element.GetObjectArray(propertyName, GetMeterValuesNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MeterValuesNotificationMessage>? TryGetMeterValuesNotificationMessageArray( this JsonElement element, string propertyName ) => element.TryGetObjectArray(propertyName, GetMeterValuesNotificationMessage);
}
