/*
 * Extension methods that read GetControlsRequest values from JsonElement trees. The element-only
 * overload calls the internal JSON constructor. The property-name, array and Try overloads reuse
 * it as a lambda given to Torrinix.Text.Json helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class GetControlsRequestJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsRequest GetGetControlsRequest(this JsonElement element)
	{
		// The JSON constructor is internal, so code outside the assembly can reach it only through
		// these extensions.
		return new GetControlsRequest(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsRequest GetGetControlsRequest(this JsonElement element, string propertyName)
	{
		return element.GetObject(propertyName, (JsonElement element) => element.GetGetControlsRequest());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsRequest TryGetGetControlsRequest(this JsonElement element, string propertyName)
	{
		return element.TryGetObject(propertyName, (JsonElement element) => element.GetGetControlsRequest());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetControlsRequest> GetGetControlsRequestArray(this JsonElement element)
	{
		// No property name is passed, so the helper works from element itself rather than from a
		// named child of it.
		return element.GetObjectArray((JsonElement element) => element.GetGetControlsRequest());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetControlsRequest> GetGetControlsRequestArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, (JsonElement element) => element.GetGetControlsRequest());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetControlsRequest> TryGetGetControlsRequestArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, (JsonElement element) => element.GetGetControlsRequest());
	}
}
