/*
 * Extension readers that turn a JsonElement, or a named property or array within it, into
 * BlobLocationResponseMessage instances. Every path ends in the internal JSON constructor. The
 * property and array forms hand the work to the shared Torrinix.Text.Json helpers, along with a
 * converter.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

public static class BlobLocationResponseMessageJsonSerializer
{
	/// <summary>
	/// Direct entry point; the other overloads reach this one through their converter lambdas.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static BlobLocationResponseMessage GetBlobLocationResponseMessage(this JsonElement element) => new BlobLocationResponseMessage(element);

	/// <summary>
	/// The lambda is static, so it captures nothing and needs no closure on each call.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static BlobLocationResponseMessage GetBlobLocationResponseMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, static e => e.GetBlobLocationResponseMessage());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BlobLocationResponseMessage? TryGetBlobLocationResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static e => e.GetBlobLocationResponseMessage());
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BlobLocationResponseMessage> GetBlobLocationResponseMessageArray(this JsonElement element)
        => element.GetObjectArray(static e => e.GetBlobLocationResponseMessage());
        
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BlobLocationResponseMessage> GetBlobLocationResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static e => e.GetBlobLocationResponseMessage());

    /// <summary>
    /// Uses the same converter as the other array readers; only the helper differs, and its return
    /// type is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BlobLocationResponseMessage>? TryGetBlobLocationResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static e => e.GetBlobLocationResponseMessage());

}
