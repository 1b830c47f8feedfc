/*
 * Public JsonElement extension methods that build AddToRoleNotificationMessage values through its
 * internal JSON constructor. The single-element reader is the building block. Every other overload
 * passes it to a JsonElementExtensions helper that finds the named property or walks an array and
 * converts each item.
 */
namespace Torrinix.Principals.ServicePrincipals.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class AddToRoleNotificationMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleNotificationMessage GetAddToRoleNotificationMessage(this JsonElement element)
		=> new
		(
			element
		);

	/// <summary>
	/// JsonElementExtensions.GetObject handles finding propertyName and any failure; this method
	/// only supplies the converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleNotificationMessage GetAddToRoleNotificationMessage(this JsonElement element, string propertyName)
		=> JsonElementExtensions.GetObject
		(
			element,
			propertyName,
			GetAddToRoleNotificationMessage
		);

	/// <summary>
	/// Same lookup as above through TryGetObject, with a return type that allows null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleNotificationMessage? TryGetAddToRoleNotificationMessage(this JsonElement element, string propertyName)
		=> JsonElementExtensions.TryGetObject
		(
			element,
			propertyName,
			GetAddToRoleNotificationMessage
		);

	/// <summary>
	/// Treats the element itself as the array, so no property lookup takes place.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArray(this JsonElement element)
		=> JsonElementExtensions.GetObjectArray
		(
			element,
			GetAddToRoleNotificationMessage
		);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArray(this JsonElement element, string propertyName)
		=> JsonElementExtensions.GetObjectArray
		(
			element,
			propertyName,
			GetAddToRoleNotificationMessage
		);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddToRoleNotificationMessage>? TryGetAddToRoleNotificationMessageArray(this JsonElement element, string propertyName)
		=> JsonElementExtensions.TryGetObjectArray
		(
			element,
			propertyName,
			GetAddToRoleNotificationMessage
		);
}
