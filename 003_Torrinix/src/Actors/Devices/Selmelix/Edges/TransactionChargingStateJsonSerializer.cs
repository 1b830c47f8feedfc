/*
 * Adds JsonElement extension methods that read the TransactionChargingState enumeration, either as
 * one value, from a named property, from an optional property, or as an array.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix.Edges;


#region TransactionChargingState JSON Serializer


/// <summary>
/// Each method adds no logic of its own and forwards to the generic enum helpers in
/// Torrinix.Text.Json, so those helpers decide how JSON values map to enumeration members and what
/// happens when no member matches.
/// </summary>
public static class TransactionChargingStateJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TransactionChargingState GetTransactionChargingState(this JsonElement element) => element.GetEnum<TransactionChargingState>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TransactionChargingState GetTransactionChargingState(this JsonElement element, string propertyName) => element.GetEnum<TransactionChargingState>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TransactionChargingState? TryGetTransactionChargingState(this JsonElement element, string propertyName) => element.TryGetEnum<TransactionChargingState>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<TransactionChargingState> GetTransactionChargingStateArray(this JsonElement element) => element.GetEnumArray<TransactionChargingState>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<TransactionChargingState> GetTransactionChargingStateArray(this JsonElement element, string propertyName) => element.GetEnumArray<TransactionChargingState>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<TransactionChargingState> TryGetTransactionChargingStateArray(this JsonElement element, string propertyName) => element.TryGetEnumArray<TransactionChargingState>(propertyName);
}


#endregion TransactionChargingState JSON Serializer
