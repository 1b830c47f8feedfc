/*
 * Extension methods that turn System.Text.Json elements into DERCapability records. The
 * one-argument overload calls the DERCapability(JsonElement) constructor. The property and array
 * overloads pass that same overload to the Torrinix.Text.Json helpers as the converter for each
 * item, so every path ends in that constructor.
 */
namespace Torrinix.Actors.Devices.SolarPanels
{
	using System.Runtime.CompilerServices;
	using Torrinix.Text.Json;
    #nullable enable

	public static class DERCapabilityJsonSerializer
	{
	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERCapability GetDERCapability(this System.Text.Json.JsonElement element) => new DERCapability(element);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERCapability GetDERCapability(this System.Text.Json.JsonElement element, string? propertyName) => element.GetObject(propertyName, GetDERCapability);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static DERCapability TryGetDERCapability(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetDERCapability);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static System.Collections.Generic.IReadOnlyList<DERCapability> GetDERCapabilityArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetDERCapability);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static System.Collections.Generic.IReadOnlyList<DERCapability> GetDERCapabilityArray(this System.Text.Json.JsonElement element, string? propertyName) => element.GetObjectArray(propertyName, GetDERCapability);

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    public static System.Collections.Generic.IReadOnlyList<DERCapability> TryGetDERCapabilityArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetDERCapability);
	}
}
