/*
 * Extension methods that turn System.Text.Json elements into Device records: the element itself, a
 * named property, or an array. Each overload hands the single-element GetDevice to the generic
 * object helpers, so every path ends in the JsonElement constructor of Device.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Edges;

public static class DeviceJsonSerializer
{
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static Device GetDevice(this JsonElement element)
	{
		return new Device( element );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static Device GetDevice(this JsonElement element, string propertyName)
	{
		// The null-forgiving operator on the method group only silences nullability warnings when
		// the group converts to the helper's delegate type, and has no effect at run time.
		return element.GetObject( propertyName, GetDevice! );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static Device? TryGetDevice(this JsonElement element, string propertyName)
	{
		return element.TryGetObject( propertyName, GetDevice! );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element)
	{
		return element.GetObjectArray( GetDevice! );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray( propertyName, GetDevice! );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<Device>? TryGetDeviceArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray( propertyName, GetDevice! );
	}
}
