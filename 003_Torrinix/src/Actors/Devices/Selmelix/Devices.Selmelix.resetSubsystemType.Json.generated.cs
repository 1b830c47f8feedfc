/*
 * Reads ResetSubsystemType values out of System.Text.Json elements by forwarding every call to the
 * generic string-enum helpers in Torrinix.Text.Json. Overloads without a property name read the
 * element they are called on, and overloads with one read that named property. Each Try variant
 * calls the matching Try helper.
 */
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix;
using Torrinix.Configuration;
using Torrinix.Text.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Caching.Memory;

namespace Torrinix.Actors.Devices.Selmelix
{
	public static class ResetSubsystemTypeJsonSerializer
	{
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static ResetSubsystemType GetResetSubsystemType(this JsonElement element)
		{
			// Reads the enum from the element itself rather than from a property, for callers that
			// already hold the value node, such as one entry of an array.
			return element.GetStringEnum<ResetSubsystemType>();
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static ResetSubsystemType GetResetSubsystemType(this JsonElement element, String propertyName)
		{
			// Reads the property named propertyName on this object element as a
			// ResetSubsystemType.
			return element.GetStringEnum<ResetSubsystemType>(propertyName);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static ResetSubsystemType? TryGetResetSubsystemType(this JsonElement element, String propertyName)
		{
			// The nullable return type lets the Try helper report an absent or unusable property
			// without a default enum value standing in for it.
			return element.TryGetStringEnum<ResetSubsystemType>(propertyName);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetSubsystemType> GetResetSubsystemTypeArray(this JsonElement element)
		{
			// Reads the element itself as an array of ResetSubsystemType values and returns them
			// as a read-only list.
			return element.GetStringEnumArray<ResetSubsystemType>();
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetSubsystemType> GetResetSubsystemTypeArray(this JsonElement element, String propertyName)
		{
			// Array read from the named property rather than from the element itself.
			return element.GetStringEnumArray<ResetSubsystemType>(propertyName);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetSubsystemType> TryGetResetSubsystemTypeArray(this JsonElement element, String propertyName)
		{
			// Try form of the property array read. Its outcome for a missing property comes from
			// the helper.
			return element.TryGetStringEnumArray<ResetSubsystemType>(propertyName);
		}
	}
}
