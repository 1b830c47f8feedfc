namespace Torrinix.Principals.Users.Requests;

using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;

/// <summary>
/// Extension methods for reading <see cref="GetUserSelmelixProfileRequestMessage"/> objects from JSON elements.
/// </summary>
/// <remarks>
/// Version: 8.1.104.0
/// </remarks>
#if COMPILETIMESERIALIZERS
public
#else
internal
#endif
static class GetUserSelmelixProfileRequestMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetUserSelmelixProfileRequestMessage GetGetUserSelmelixProfileRequestMessage(this JsonElement element)
		=> new GetUserSelmelixProfileRequestMessage(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetUserSelmelixProfileRequestMessage GetGetUserSelmelixProfileRequestMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetGetUserSelmelixProfileRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetUserSelmelixProfileRequestMessage? TryGetGetUserSelmelixProfileRequestMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetGetUserSelmelixProfileRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetUserSelmelixProfileRequestMessage> GetGetUserSelmelixProfileRequestMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetGetUserSelmelixProfileRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetUserSelmelixProfileRequestMessage> GetGetUserSelmelixProfileRequestMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetGetUserSelmelixProfileRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetUserSelmelixProfileRequestMessage>? TryGetGetUserSelmelixProfileRequestMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetGetUserSelmelixProfileRequestMessage);
}
