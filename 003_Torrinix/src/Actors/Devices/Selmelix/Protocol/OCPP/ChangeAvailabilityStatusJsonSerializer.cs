/*
 * Extension methods read ChangeAvailabilityStatus values from JSON strings, one at a time or as
 * lists, from the element itself or from a named property. Each one forwards to the matching
 * generic string-enum helper in Torrinix.Text.Json with the enum type fixed. The rules for mapping
 * text to values therefore live in those helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
	public static class ChangeAvailabilityStatusJsonSerializer
	{
		/// <summary>
		/// AggressiveInlining asks the JIT to inline these one-line wrappers, so they cost about
		/// the same as calling the generic helper directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityStatus GetChangeAvailabilityStatus(this JsonElement element)
		{
			return element.GetStringEnum<ChangeAvailabilityStatus>();
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityStatus GetChangeAvailabilityStatus(this JsonElement element, string propertyName)
		{
			return element.GetStringEnum<ChangeAvailabilityStatus>(propertyName);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ChangeAvailabilityStatus? TryGetChangeAvailabilityStatus(this JsonElement element, string propertyName)
		{
			// The single-value TryGet form returns ChangeAvailabilityStatus?, so a null result
			// stays distinct from every enum value; the helper decides which inputs give null.
			return element.TryGetStringEnum<ChangeAvailabilityStatus>(propertyName);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityStatus> GetChangeAvailabilityStatusArray(this JsonElement element)
		{
			return element.GetStringEnumArray<ChangeAvailabilityStatus>();
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityStatus> GetChangeAvailabilityStatusArray(this JsonElement element, string propertyName)
		{
			return element.GetStringEnumArray<ChangeAvailabilityStatus>(propertyName);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ChangeAvailabilityStatus> TryGetChangeAvailabilityStatusArray(this JsonElement element, string propertyName)
		{
			return element.TryGetStringEnumArray<ChangeAvailabilityStatus>(propertyName);
		}
	}
}
