/*
 * Extension methods that turn JSON elements into GetVariableResult records. GetGetVariableResult
 * with only an element calls the record's internal JSON constructor. The remaining methods hand it
 * as a delegate to generic Torrinix.Text.Json helpers that pick a named property, an optional one,
 * or each item of an array, so any change to how one result is read belongs in the record's
 * constructor.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class GetVariableResultJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetVariableResult GetGetVariableResult(this JsonElement element) => new GetVariableResult(element);
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetVariableResult GetGetVariableResult(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetGetVariableResult);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetVariableResult TryGetGetVariableResult(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetGetVariableResult);

	/// <summary>
	/// Reads the element itself as an array rather than a named property of it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetVariableResult> GetGetVariableResultArray(this JsonElement element) => element.GetObjectArray(GetGetVariableResult);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetVariableResult> GetGetVariableResultArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetGetVariableResult);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetVariableResult> TryGetGetVariableResultArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetGetVariableResult);
}
