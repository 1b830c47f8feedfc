/*
 * Extension methods that turn System.Text.Json elements into FirmwareUploadRequest records. The
 * single-argument GetFirmwareUploadRequest is the one conversion point: it calls the record's
 * JsonElement constructor. Every other method passes it as a delegate to a generic
 * Torrinix.Text.Json helper that locates a named property or walks an array.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class FirmwareUploadRequestJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUploadRequest GetFirmwareUploadRequest(this JsonElement element) => new FirmwareUploadRequest(element);
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUploadRequest GetFirmwareUploadRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetFirmwareUploadRequest);

	/// <summary>
	/// Same lookup as the overload above, but through TryGetObject; the Get and Try forms differ
	/// only in which helper they delegate to.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUploadRequest TryGetFirmwareUploadRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetFirmwareUploadRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUploadRequest> GetFirmwareUploadRequestArray(this JsonElement element) => element.GetObjectArray(GetFirmwareUploadRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUploadRequest> GetFirmwareUploadRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetFirmwareUploadRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUploadRequest> TryGetFirmwareUploadRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetFirmwareUploadRequest);
}
