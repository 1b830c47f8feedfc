/*
 * Extension methods on JsonElement that read AutomaticTransferSwitchConfiguration values. Every
 * overload ends up in the single-element reader, which calls the type's JSON constructor. The
 * others hand that reader to the shared GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers, which apply it to a named property or to each array item. The Try
 * variants have nullable return types, so callers must handle a null result.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Text.Json;

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

/// <summary>
/// Provides a class for reading an AutomaticTransferSwitchConfiguration from json
/// </summary>
public static class AutomaticTransferSwitchConfigurationJsonSerializer
{
	/// <summary>
	/// The element passed in must itself be the configuration object, not its parent.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchConfiguration GetAutomaticTransferSwitchConfiguration(this JsonElement element)
	{
		return new AutomaticTransferSwitchConfiguration(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchConfiguration GetAutomaticTransferSwitchConfiguration(
		this JsonElement element, string propertyName)
	{
		// Looks up propertyName on this element and converts its value through the single-element
		// reader. The lambda is static, so it captures no state.
		return element.GetObject(propertyName, static e => e.GetAutomaticTransferSwitchConfiguration());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AutomaticTransferSwitchConfiguration? TryGetAutomaticTransferSwitchConfiguration(
		this JsonElement element, string propertyName)
	{
		return element.TryGetObject(propertyName, static e => e.GetAutomaticTransferSwitchConfiguration());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AutomaticTransferSwitchConfiguration> GetAutomaticTransferSwitchConfigurationArray(
		this JsonElement element)
	{
		// Here the element itself is the array, and each item is converted the same way.
		return element.GetObjectArray(static e => e.GetAutomaticTransferSwitchConfiguration());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AutomaticTransferSwitchConfiguration> GetAutomaticTransferSwitchConfigurationArray(
		this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, static e => e.GetAutomaticTransferSwitchConfiguration());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AutomaticTransferSwitchConfiguration>? TryGetAutomaticTransferSwitchConfigurationArray(
		this JsonElement element, string propertyName)
	{
		// Same as the property-based array read, but the return type is nullable.
		return element.TryGetObjectArray(propertyName, static e => e.GetAutomaticTransferSwitchConfiguration());
	}
}
