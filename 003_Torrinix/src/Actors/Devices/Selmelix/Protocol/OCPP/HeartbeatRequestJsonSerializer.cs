/*
 * Extension methods that read HeartbeatRequest values from JSON. The single-element reader calls
 * the HeartbeatRequest JSON constructor directly, with no discriminator switch. The property-name
 * and array overloads pass that reader as a method group to the shared GetObject, TryGetObject and
 * array helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using Graph;

public static class HeartbeatRequestJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HeartbeatRequest GetHeartbeatRequest(this JsonElement element)
		=> new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HeartbeatRequest GetHeartbeatRequest(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetHeartbeatRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HeartbeatRequest TryGetHeartbeatRequest(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetHeartbeatRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HeartbeatRequest> GetHeartbeatRequestArray(this JsonElement element)
		=> element.GetObjectArray(GetHeartbeatRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HeartbeatRequest> GetHeartbeatRequestArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetHeartbeatRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HeartbeatRequest> TryGetHeartbeatRequestArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetHeartbeatRequest);
}
