/*
 * Extension methods on JsonElement that build MeterValuesRequestMessage from JSON through its
 * JsonElement constructor. The single-element reader is the core step. The named-property, Try and
 * array overloads pass it as a delegate to GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray, which handle lookup and iteration. The Try variants return nullable results.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class MeterValuesRequestMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesRequestMessage GetMeterValuesRequestMessage( this JsonElement element ) => new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesRequestMessage GetMeterValuesRequestMessage( this JsonElement element, string propertyName ) => element.GetObject(propertyName, GetMeterValuesRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MeterValuesRequestMessage? TryGetMeterValuesRequestMessage( this JsonElement element, string propertyName ) => element.TryGetObject(propertyName, GetMeterValuesRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MeterValuesRequestMessage> GetMeterValuesRequestMessageArray( this JsonElement element ) => element.GetObjectArray(GetMeterValuesRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MeterValuesRequestMessage> GetMeterValuesRequestMessageArray( this JsonElement element, string propertyName ) => element.GetObjectArray(propertyName, GetMeterValuesRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MeterValuesRequestMessage>? TryGetMeterValuesRequestMessageArray( this JsonElement element, string propertyName ) => element.TryGetObjectArray(propertyName, GetMeterValuesRequestMessage);
}
