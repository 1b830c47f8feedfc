/*
 * Public JsonElement extension methods that build AddToRoleRequestMessage values, giving outside
 * code access to its JSON constructor. The single-element reader does the conversion. The other
 * overloads hand it to JsonElementExtensions, which finds a named property or walks an array.
 */
namespace Torrinix.Principals.ServicePrincipals.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class AddToRoleRequestMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleRequestMessage GetAddToRoleRequestMessage(this JsonElement element)
		=> new
		(
			element
		);

	/// <summary>
	/// Finding propertyName and handling its absence belong to JsonElementExtensions.GetObject;
	/// this method supplies only the converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleRequestMessage GetAddToRoleRequestMessage(this JsonElement element, string propertyName)
		=> JsonElementExtensions.GetObject
		(
			element,
			propertyName,
			GetAddToRoleRequestMessage
		);

	/// <summary>
	/// The Try variant goes through TryGetObject, and its return type allows null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleRequestMessage? TryGetAddToRoleRequestMessage(this JsonElement element, string propertyName)
		=> JsonElementExtensions.TryGetObject
		(
			element,
			propertyName,
			GetAddToRoleRequestMessage
		);

	/// <summary>
	/// Reads the element itself as the array, without any property lookup.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddToRoleRequestMessage> GetAddToRoleRequestMessageArray(this JsonElement element)
		=> JsonElementExtensions.GetObjectArray
		(
			element,
			GetAddToRoleRequestMessage
		);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddToRoleRequestMessage> GetAddToRoleRequestMessageArray(this JsonElement element, string propertyName)
		=> JsonElementExtensions.GetObjectArray
		(
			element,
			propertyName,
			GetAddToRoleRequestMessage
		);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddToRoleRequestMessage>? TryGetAddToRoleRequestMessageArray(this JsonElement element, string propertyName)
		=> JsonElementExtensions.TryGetObjectArray
		(
			element,
			propertyName,
			GetAddToRoleRequestMessage
		);
}
