/*
 * Extension readers that produce UpdateHesAppInstallationResponseMessage from JSON: a bare
 * element, a named property, or an array of either kind. Each overload ends in the internal JSON
 * constructor, reached directly or through a static converter handed to a shared
 * Torrinix.Text.Json helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

public static class UpdateHesAppInstallationResponseMessageJsonSerializer
{
	/// <summary>
	/// Reads the element as a complete message; the constructor takes the installation from its
	/// "result" member.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationResponseMessage GetUpdateHesAppInstallationResponseMessage(this JsonElement element) => new UpdateHesAppInstallationResponseMessage(element);

	/// <summary>
	/// Static lambdas capture nothing, so the converter needs no per-call closure allocation.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationResponseMessage GetUpdateHesAppInstallationResponseMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, static e => e.GetUpdateHesAppInstallationResponseMessage());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesAppInstallationResponseMessage? TryGetUpdateHesAppInstallationResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static e => e.GetUpdateHesAppInstallationResponseMessage());
    
    /// <summary>
    /// Reads from the element directly rather than from a named property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesAppInstallationResponseMessage> GetUpdateHesAppInstallationResponseMessageArray(this JsonElement element)
        => element.GetObjectArray(static e => e.GetUpdateHesAppInstallationResponseMessage());
        
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesAppInstallationResponseMessage> GetUpdateHesAppInstallationResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static e => e.GetUpdateHesAppInstallationResponseMessage());

    /// <summary>
    /// Nullable counterpart of the named array reader; it shares the same converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesAppInstallationResponseMessage>? TryGetUpdateHesAppInstallationResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static e => e.GetUpdateHesAppInstallationResponseMessage());

}
