/*
 * Converts JSON values to HesApplicationResponseType, and lists of it, by forwarding every call to
 * the generic string-enum helpers in Torrinix.Text.Json. Overloads without a property name read
 * the element itself, those with one read the named property, and the Try forms return a nullable
 * result.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationResponseTypeJsonSerializer
{
	/// <summary>
	/// Reads this element itself as the enum; use the propertyName overload when the element is the
	/// enclosing object.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationResponseType GetHesApplicationResponseType(this JsonElement element)
	{
		return element.GetStringEnum<HesApplicationResponseType>();
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationResponseType GetHesApplicationResponseType(this JsonElement element, string propertyName)
	{
		return element.GetStringEnum<HesApplicationResponseType>(propertyName);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationResponseType? TryGetHesApplicationResponseType(this JsonElement element, string propertyName)
	{
		return element.TryGetStringEnum<HesApplicationResponseType>(propertyName);
	}

	/// <summary>
	/// Reads this element itself as a read-only list of enum values.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationResponseType> GetHesApplicationResponseTypeArray(this JsonElement element)
	{
		return element.GetStringEnumArray<HesApplicationResponseType>();
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationResponseType> GetHesApplicationResponseTypeArray(this JsonElement element, string propertyName)
	{
		return element.GetStringEnumArray<HesApplicationResponseType>(propertyName);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationResponseType>? TryGetHesApplicationResponseTypeArray(this JsonElement element, string propertyName)
	{
		return element.TryGetStringEnumArray<HesApplicationResponseType>(propertyName);
	}
}
