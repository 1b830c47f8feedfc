/*
 * Converts JSON values to PaymentModes, and lists of it, by forwarding every call to the generic
 * string-enum helpers in Torrinix.Text.Json. Calls without a property name read the element
 * itself, calls with one read the named property, and the Try forms give nullable results.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

public static class PaymentModesJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PaymentModes GetPaymentModes(this JsonElement element)
	{
		return element.GetStringEnum<PaymentModes>();
	}

	/// <summary>
	/// Reads the named property of this object rather than the element itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PaymentModes GetPaymentModes(this JsonElement element, string propertyName)
	{
		return element.GetStringEnum<PaymentModes>(propertyName);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PaymentModes? TryGetPaymentModes(this JsonElement element, string propertyName)
	{
		return element.TryGetStringEnum<PaymentModes>(propertyName);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PaymentModes> GetPaymentModesArray(this JsonElement element)
	{
		return element.GetStringEnumArray<PaymentModes>();
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PaymentModes> GetPaymentModesArray(this JsonElement element, string propertyName)
	{
		return element.GetStringEnumArray<PaymentModes>(propertyName);
	}

	/// <summary>
	/// Nullable list variant, backed by TryGetStringEnumArray.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PaymentModes>? TryGetPaymentModesArray(this JsonElement element, string propertyName)
	{
		return element.TryGetStringEnumArray<PaymentModes>(propertyName);
	}
}
