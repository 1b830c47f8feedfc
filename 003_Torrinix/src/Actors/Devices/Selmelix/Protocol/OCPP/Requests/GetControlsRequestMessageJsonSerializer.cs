/*
 * Extension methods on JsonElement that build GetControlsRequestMessage through its internal JSON
 * constructor. The single-element reader is the core step. The named-property, Try and array
 * overloads pass it as a delegate to the GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers, which supply the lookup and iteration. The Try forms return nullable
 * results.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class GetControlsRequestMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsRequestMessage GetGetControlsRequestMessage( this JsonElement element ) => new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsRequestMessage GetGetControlsRequestMessage( this JsonElement element, string propertyName ) => element.GetObject(propertyName, GetGetControlsRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsRequestMessage? TryGetGetControlsRequestMessage( this JsonElement element, string propertyName ) => element.TryGetObject(propertyName, GetGetControlsRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetControlsRequestMessage> GetGetControlsRequestMessageArray( this JsonElement element ) => element.GetObjectArray(GetGetControlsRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetControlsRequestMessage> GetGetControlsRequestMessageArray( this JsonElement element, string propertyName ) => element.GetObjectArray(propertyName, GetGetControlsRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetControlsRequestMessage>? TryGetGetControlsRequestMessageArray( this JsonElement element, string propertyName ) => element.TryGetObjectArray(propertyName, GetGetControlsRequestMessage);
}
