/*
 * Extension methods that turn System.Text.Json elements into Device values. GetDevice(JsonElement)
 * is the only overload that calls the Device constructor directly. The property-name and array
 * overloads pass GetDevice as a callback to the shared GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers, which select the named property or the array items first.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.CSIP.Edges
{
    public static class DeviceJsonSerializer
    {
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Device GetDevice(this JsonElement element)
		{
			return new Device(element);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Device GetDevice(this JsonElement element, string propertyName)
		{
			return element.GetObject(propertyName, GetDevice);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Device TryGetDevice(this JsonElement element, string propertyName)
		{
			// Differs from GetDevice(element, propertyName) only in calling TryGetObject instead
			// of GetObject; the callback is the same.
			return element.TryGetObject(propertyName, GetDevice);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element)
		{
			return element.GetObjectArray(GetDevice);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, GetDevice);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Device> TryGetDeviceArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray(propertyName, GetDevice);
		}
	}
}
