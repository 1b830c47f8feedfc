namespace Torrinix.Principals.Users.Requests;

using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;

/// <summary>
/// Extension methods for reading <see cref="GetUserSelmelixProfileNotificationMessage"/> objects from JSON elements.
/// </summary>
/// <remarks>
/// Version: 8.1.104.0
/// </remarks>
#if COMPILETIMESERIALIZERS
public
#else
internal
#endif
static class GetUserSelmelixProfileNotificationMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetUserSelmelixProfileNotificationMessage GetGetUserSelmelixProfileNotificationMessage(this JsonElement element)
		=> new GetUserSelmelixProfileNotificationMessage(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetUserSelmelixProfileNotificationMessage GetGetUserSelmelixProfileNotificationMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetGetUserSelmelixProfileNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetUserSelmelixProfileNotificationMessage? TryGetGetUserSelmelixProfileNotificationMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetGetUserSelmelixProfileNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetUserSelmelixProfileNotificationMessage> GetGetUserSelmelixProfileNotificationMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetGetUserSelmelixProfileNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetUserSelmelixProfileNotificationMessage> GetGetUserSelmelixProfileNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetGetUserSelmelixProfileNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetUserSelmelixProfileNotificationMessage>? TryGetGetUserSelmelixProfileNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetGetUserSelmelixProfileNotificationMessage);
}
