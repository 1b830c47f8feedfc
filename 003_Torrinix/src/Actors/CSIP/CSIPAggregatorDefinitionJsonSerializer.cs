/*
 * Extension methods that turn a System.Text.Json JsonElement into CSIPAggregatorDefinition values,
 * singly or as lists. Every overload hands the single-element GetCSIPAggregatorDefinition to a
 * shared Torrinix.Text.Json helper as its per-object converter, so all paths end in the record's
 * internal JsonElement constructor.
 */
#nullable enable
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.CSIP;

public static class CSIPAggregatorDefinitionJsonSerializer
{
	/// <summary>
	/// Builds a new record on each call: the base constructor reads the inherited fields first,
	/// then the body reads certificateName with GetString and every other field with a TryGet
	/// reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.CSIPAggregatorDefinition? GetCSIPAggregatorDefinition(this System.Text.Json.JsonElement element) =>
		new CSIPAggregatorDefinition(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.CSIPAggregatorDefinition? GetCSIPAggregatorDefinition(this System.Text.Json.JsonElement element, string propertyName) =>
		element.GetObject(propertyName, GetCSIPAggregatorDefinition);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.CSIPAggregatorDefinition? TryGetCSIPAggregatorDefinition(this System.Text.Json.JsonElement element, string propertyName) =>
		element.TryGetObject(propertyName, GetCSIPAggregatorDefinition);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.CSIPAggregatorDefinition>? GetCSIPAggregatorDefinitionArray(this System.Text.Json.JsonElement element) =>
		element.GetObjectArray(GetCSIPAggregatorDefinition);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.CSIPAggregatorDefinition>? GetCSIPAggregatorDefinitionArray(this System.Text.Json.JsonElement element, string propertyName) =>
		element.GetObjectArray(propertyName, GetCSIPAggregatorDefinition);

	/// <summary>
	/// Differs from the Get array overload above only in delegating to TryGetObjectArray; each item
	/// still goes through GetCSIPAggregatorDefinition.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.CSIPAggregatorDefinition>? TryGetCSIPAggregatorDefinitionArray(this System.Text.Json.JsonElement element, string propertyName) =>
		element.TryGetObjectArray(propertyName, GetCSIPAggregatorDefinition);
}
