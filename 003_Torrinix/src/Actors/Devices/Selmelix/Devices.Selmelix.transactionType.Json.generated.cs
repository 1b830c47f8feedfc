/*
 * Reads TransactionType values from System.Text.Json elements. Every call is a one-line hand-off
 * to the generic string-enum helpers, with the enum type fixed to TransactionType. The shapes
 * cover the element itself or a named property, a single value or a read-only list, and strict or
 * Try forms.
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
	public static class TransactionTypeJsonSerializer
	{
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static TransactionType GetTransactionType(this JsonElement element)
		{
			// Converts the element it is called on, for example one item already taken from an
			// array.
			return element.GetStringEnum<TransactionType>();
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static TransactionType GetTransactionType(this JsonElement element, String propertyName)
		{
			// Looks up propertyName on this object element and converts its value to
			// TransactionType.
			return element.GetStringEnum<TransactionType>(propertyName);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static TransactionType? TryGetTransactionType(this JsonElement element, String propertyName)
		{
			// The nullable result from the Try helper lets a caller tell "no value" apart from a
			// real enum member.
			return element.TryGetStringEnum<TransactionType>(propertyName);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionType> GetTransactionTypeArray(this JsonElement element)
		{
			// Treats the element itself as the array and returns its items as TransactionType
			// values in a read-only list.
			return element.GetStringEnumArray<TransactionType>();
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionType> GetTransactionTypeArray(this JsonElement element, String propertyName)
		{
			// Reads the array stored under the named property.
			return element.GetStringEnumArray<TransactionType>(propertyName);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionType> TryGetTransactionTypeArray(this JsonElement element, String propertyName)
		{
			// Try counterpart of the property array read, relying on the helper for missing input.
			return element.TryGetStringEnumArray<TransactionType>(propertyName);
		}
	}
}
