/*
 * Extension methods on JsonElement that read AutomaticTransferSwitchDefinition values. The
 * single-element reader calls the definition's JSON constructor, which reads the base actor fields
 * and then the optional "configuration" property. The other overloads pass that reader to the
 * shared object and array helpers for a named property or for each array item. The Try variants
 * have nullable return types.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Text.Json;

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

/// <summary>
/// Provides a class for reading an AutomaticTransferSwitchDefinition from json
/// </summary>
public static class AutomaticTransferSwitchDefinitionJsonSerializer
{
	/// <summary>
	/// The element must be the definition object itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchDefinition GetAutomaticTransferSwitchDefinition(this JsonElement element)
	{
		return new AutomaticTransferSwitchDefinition(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchDefinition GetAutomaticTransferSwitchDefinition(
		this JsonElement element, string propertyName)
	{
		// Reads the value under propertyName through the single-element reader. The static lambda
		// captures nothing.
		return element.GetObject(propertyName, static e => e.GetAutomaticTransferSwitchDefinition());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchDefinition? TryGetAutomaticTransferSwitchDefinition(
		this JsonElement element, string propertyName)
	{
		return element.TryGetObject(propertyName, static e => e.GetAutomaticTransferSwitchDefinition());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AutomaticTransferSwitchDefinition> GetAutomaticTransferSwitchDefinitionArray(
		this JsonElement element)
	{
		// The element itself is the array, and each item becomes one definition.
		return element.GetObjectArray(static e => e.GetAutomaticTransferSwitchDefinition());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AutomaticTransferSwitchDefinition> GetAutomaticTransferSwitchDefinitionArray(
		this JsonElement element, string propertyName)
	{
		// Reads the array stored under propertyName.
		return element.GetObjectArray(propertyName, static e => e.GetAutomaticTransferSwitchDefinition());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AutomaticTransferSwitchDefinition>? TryGetAutomaticTransferSwitchDefinitionArray(
		this JsonElement element, string propertyName)
	{
		// Nullable form of the named array read.
		return element.TryGetObjectArray(propertyName, static e => e.GetAutomaticTransferSwitchDefinition());
	}
}
