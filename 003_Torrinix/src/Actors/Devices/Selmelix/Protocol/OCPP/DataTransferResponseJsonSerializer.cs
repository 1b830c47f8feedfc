/*
 * Extension methods that read DataTransferResponse values out of JsonElement trees. The
 * element-only overload calls the internal JSON constructor directly. Every other overload passes
 * that overload as a lambda to a Torrinix.Text.Json helper, for a named property, for an array, or
 * for their Try forms.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class DataTransferResponseJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferResponse GetDataTransferResponse(this JsonElement element)
	{
		return new DataTransferResponse(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferResponse GetDataTransferResponse(this JsonElement element, string propertyName)
	{
		// The lambda's element parameter shadows the outer one, so it is the value the helper
		// hands over, not the parent element.
		return element.GetObject(propertyName, (JsonElement element) => element.GetDataTransferResponse());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferResponse TryGetDataTransferResponse(this JsonElement element, string propertyName)
	{
		return element.TryGetObject(propertyName, (JsonElement element) => element.GetDataTransferResponse());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferResponse> GetDataTransferResponseArray(this JsonElement element)
	{
		return element.GetObjectArray((JsonElement element) => element.GetDataTransferResponse());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferResponse> GetDataTransferResponseArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, (JsonElement element) => element.GetDataTransferResponse());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferResponse> TryGetDataTransferResponseArray(this JsonElement element, string propertyName)
	{
		// Differs from the non-Try array overload only in the helper it calls, so a missing or
		// non-array property is handled however that helper decides.
		return element.TryGetObjectArray(propertyName, (JsonElement element) => element.GetDataTransferResponse());
	}
}
