/*
 * Wraps SynchronizeUserRequestMessage's internal JSON constructor in public JsonElement extension
 * methods, so code outside this assembly can decode the request. The property and array overloads
 * pass this class's GetSynchronizeUserRequestMessage method group to the Torrinix.Text.Json
 * helpers as the per-item converter.
 */
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix;
using Torrinix.Text.Json;
using Torrinix.Messaging;

#nullable enable

namespace Torrinix.Principals.ServicePrincipals.Requests;

public static class SynchronizeUserRequestMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SynchronizeUserRequestMessage GetSynchronizeUserRequestMessage(this JsonElement element)
	{
		return new SynchronizeUserRequestMessage(element);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SynchronizeUserRequestMessage GetSynchronizeUserRequestMessage(this JsonElement element, string propertyName)
	{
		return element.GetObject(propertyName, GetSynchronizeUserRequestMessage);
	}
	/// <summary>
	/// The Try variants are declared with null-annotated results and go through TryGetObject or
	/// TryGetObjectArray instead of the Get helpers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SynchronizeUserRequestMessage? TryGetSynchronizeUserRequestMessage(this JsonElement element, string propertyName)
	{
		return element.TryGetObject(propertyName, GetSynchronizeUserRequestMessage);
	}
	/// <summary>
	/// Takes no property name, so it works on the element it is called on rather than on one of its
	/// properties.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SynchronizeUserRequestMessage> GetSynchronizeUserRequestMessageArray(this JsonElement element)
	{
		return element.GetObjectArray(GetSynchronizeUserRequestMessage);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SynchronizeUserRequestMessage> GetSynchronizeUserRequestMessageArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, GetSynchronizeUserRequestMessage);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SynchronizeUserRequestMessage>? TryGetSynchronizeUserRequestMessageArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetSynchronizeUserRequestMessage);
	}
}
