/*
 * Turns JSON elements into SelmelixDeviceDefinition values, one at a time or as lists. Every
 * overload ends at GetSelmelixDeviceDefinition(element), which calls the type's JSON constructor.
 * The property-name and array forms hand that call to JsonElementExtensions as a lambda, so the
 * lookup and iteration logic lives in the extensions and not here.
 */
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
	#nullable disable
	#pragma warning disable CS8669
	/// <summary>
	/// Extension methods that build a SelmelixDeviceDefinition from JSON, either from an element
	/// itself or from a named property of it.
	/// </summary>
	public static class SelmelixDeviceDefinitionJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixDeviceDefinition GetSelmelixDeviceDefinition(this System.Text.Json.JsonElement element) => new SelmelixDeviceDefinition(element);

		/// <summary>
		/// Get and Try pass the same lambda and differ only in the JsonElementExtensions helper
		/// they call. How a missing property is handled is decided there.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixDeviceDefinition GetSelmelixDeviceDefinition(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.GetObject(element, propertyName, (i) => i.GetSelmelixDeviceDefinition());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixDeviceDefinition TryGetSelmelixDeviceDefinition(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.TryGetObject(element, propertyName, (i) => i.GetSelmelixDeviceDefinition());

		/// <summary>
		/// This overload takes the array from the element itself, not from a named property. The
		/// element passed in should therefore be the array.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixDeviceDefinition> GetSelmelixDeviceDefinitionArray(this System.Text.Json.JsonElement element) => JsonElementExtensions.GetObjectArray(element, (i) => i.GetSelmelixDeviceDefinition());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixDeviceDefinition> GetSelmelixDeviceDefinitionArray(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.GetObjectArray(element, propertyName, (i) => i.GetSelmelixDeviceDefinition());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixDeviceDefinition> TryGetSelmelixDeviceDefinitionArray(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.TryGetObjectArray(element, propertyName, (i) => i.GetSelmelixDeviceDefinition());

	}
}
