/*
 * Extension methods on JsonElement turn JSON into DeviceConfiguration instances. The
 * single-element overload calls the internal JSON constructor directly. The named-property and
 * array overloads pass that overload as the factory to the generic object and array helpers, which
 * find the property or iterate the array. Get variants declare non-null results, while Try
 * variants declare nullable ones.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Edges
{
	public static class DeviceConfigurationJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceConfiguration GetDeviceConfiguration(this JsonElement element)
			=> new(element);

		/// <summary>
		/// propertyName names the child object to read, not the element itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceConfiguration GetDeviceConfiguration(this JsonElement element, string propertyName)
			=> element.GetObject(propertyName, GetDeviceConfiguration);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DeviceConfiguration? TryGetDeviceConfiguration(this JsonElement element, string propertyName)
			=> element.TryGetObject(propertyName, GetDeviceConfiguration);
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceConfiguration> GetDeviceConfigurationArray(this JsonElement element)
			=> element.GetObjectArray(GetDeviceConfiguration);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceConfiguration> GetDeviceConfigurationArray(this JsonElement element, string propertyName)
			=> element.GetObjectArray(propertyName, GetDeviceConfiguration);
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<DeviceConfiguration>? TryGetDeviceConfigurationArray(this JsonElement element, string propertyName)
			=> element.TryGetObjectArray(propertyName, GetDeviceConfiguration);
	}
}
