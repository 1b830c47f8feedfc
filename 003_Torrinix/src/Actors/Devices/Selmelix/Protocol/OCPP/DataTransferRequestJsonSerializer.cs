/*
 * Reads a DataTransferRequest from JSON by switching on its "messageId" value and handing the
 * element to the matching concrete reader. The overloads that take a property name or read arrays
 * pass this dispatcher to shared helpers, so every path goes through the same switch.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using Graph;

public static class DataTransferRequestJsonSerializer
{
	/// <summary>
	/// For example, a messageId of "Reset" matches neither case and throws a JsonException with the
	/// message "Invalid virtual discriminator: 'Reset'.".
	/// </summary>
	public static DataTransferRequest GetDataTransferRequest(this JsonElement element) => element.GetString("messageId") switch
	{
		"Control" => element.GetControlRequest(),
		"ControlStatus" => element.GetControlStatusRequest(),
		var value => throw new JsonException($"Invalid virtual discriminator: '{value}'.")
	};

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferRequest GetDataTransferRequest(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetDataTransferRequest);

	/// <summary>
	/// Uses the same dispatcher as GetDataTransferRequest above, and leaves the property lookup to
	/// TryGetObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferRequest TryGetDataTransferRequest(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetDataTransferRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferRequest> GetDataTransferRequestArray(this JsonElement element)
		=> element.GetObjectArray(GetDataTransferRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferRequest> GetDataTransferRequestArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetDataTransferRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferRequest> TryGetDataTransferRequestArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetDataTransferRequest);
}
