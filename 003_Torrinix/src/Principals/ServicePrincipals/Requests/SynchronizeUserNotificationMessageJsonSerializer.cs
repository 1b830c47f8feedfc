/*
 * Exposes SynchronizeUserNotificationMessage's internal JSON constructor as public JsonElement
 * extension methods, so code outside this assembly can decode the notification. One overload reads
 * the element itself. The others look up a property or an array and hand this class's
 * GetSynchronizeUserNotificationMessage method group to the Torrinix.Text.Json helpers as the
 * per-item converter.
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

public static class SynchronizeUserNotificationMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SynchronizeUserNotificationMessage GetSynchronizeUserNotificationMessage(this JsonElement element)
	{
		return new SynchronizeUserNotificationMessage(element);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SynchronizeUserNotificationMessage GetSynchronizeUserNotificationMessage(this JsonElement element, string propertyName)
	{
		return element.GetObject(propertyName, GetSynchronizeUserNotificationMessage);
	}
	/// <summary>
	/// The Try variants call TryGetObject and TryGetObjectArray and, unlike the Get variants, are
	/// declared with nullable results, so callers must handle null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SynchronizeUserNotificationMessage? TryGetSynchronizeUserNotificationMessage(this JsonElement element, string propertyName)
	{
		return element.TryGetObject(propertyName, GetSynchronizeUserNotificationMessage);
	}
	/// <summary>
	/// Takes no property name, so it works on the element it is called on rather than on one of its
	/// properties.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SynchronizeUserNotificationMessage> GetSynchronizeUserNotificationMessageArray(this JsonElement element)
	{
		return element.GetObjectArray(GetSynchronizeUserNotificationMessage);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SynchronizeUserNotificationMessage> GetSynchronizeUserNotificationMessageArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, GetSynchronizeUserNotificationMessage);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SynchronizeUserNotificationMessage>? TryGetSynchronizeUserNotificationMessageArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetSynchronizeUserNotificationMessage);
	}
}
