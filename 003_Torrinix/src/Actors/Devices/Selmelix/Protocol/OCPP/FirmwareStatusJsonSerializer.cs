/*
 * Extension methods read FirmwareStatus values from JSON strings, one at a time or as lists, from
 * the element itself or from a named property. Each one forwards to the matching generic
 * string-enum helper in Torrinix.Text.Json with the enum type fixed, so text-to-value rules are
 * changed there.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
	public static class FirmwareStatusJsonSerializer
	{
		/// <summary>
		/// The parameterless overloads read the element they are called on instead of looking up a
		/// property.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareStatus GetFirmwareStatus(this JsonElement element)
		{
			return element.GetStringEnum<FirmwareStatus>();
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareStatus GetFirmwareStatus(this JsonElement element, string propertyName)
		{
			return element.GetStringEnum<FirmwareStatus>(propertyName);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareStatus? TryGetFirmwareStatus(this JsonElement element, string propertyName)
		{
			// Returning FirmwareStatus? keeps a null result apart from every enum value; the
			// helper decides when null is given.
			return element.TryGetStringEnum<FirmwareStatus>(propertyName);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareStatus> GetFirmwareStatusArray(this JsonElement element)
		{
			return element.GetStringEnumArray<FirmwareStatus>();
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareStatus> GetFirmwareStatusArray(this JsonElement element, string propertyName)
		{
			return element.GetStringEnumArray<FirmwareStatus>(propertyName);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareStatus> TryGetFirmwareStatusArray(this JsonElement element, string propertyName)
		{
			return element.TryGetStringEnumArray<FirmwareStatus>(propertyName);
		}
	}
}
