/*
 * Adds JsonElement extension methods that build PhaseDefinition records through its internal JSON
 * constructor. The single-element overload does the construction, and the named-property and array
 * overloads pass it as a delegate to the shared GetObject, TryGetObject and GetObjectArray
 * helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix.Edges;
public static class PhaseDefinitionJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PhaseDefinition GetPhaseDefinition(this JsonElement element)
		=> new PhaseDefinition(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PhaseDefinition GetPhaseDefinition(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetPhaseDefinition);

	/// <summary>
	/// Differs from the GetPhaseDefinition overload that takes a property name only in using
	/// TryGetObject and returning a nullable record.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PhaseDefinition? TryGetPhaseDefinition(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetPhaseDefinition);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PhaseDefinition> GetPhaseDefinitionArray(this JsonElement element)
		=> element.GetObjectArray(GetPhaseDefinition);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PhaseDefinition> GetPhaseDefinitionArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetPhaseDefinition);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PhaseDefinition>? TryGetPhaseDefinitionArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetPhaseDefinition);
}
