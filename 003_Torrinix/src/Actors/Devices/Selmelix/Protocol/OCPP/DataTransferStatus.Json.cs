/*
 * Extension methods that read the DataTransferStatus enum from System.Text.Json elements. Each one
 * forwards to a generic string-enum helper in Text.Json.JsonElementExtensions with the enum type
 * fixed. Overloads without a property name pass only the element, and the others also pass the
 * property name. Get forms return a value or a list, and Try forms return a nullable value or a
 * list.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Text.Json;
using System.Runtime.CompilerServices;

public static class DataTransferStatusJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferStatus GetDataTransferStatus(this JsonElement element)
		=> Text.Json.JsonElementExtensions.GetStringEnum<DataTransferStatus>(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferStatus GetDataTransferStatus(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.GetStringEnum<DataTransferStatus>(element, propertyName);

	/// <summary>
	/// The return type is DataTransferStatus?, so callers must handle null rather than assume they
	/// got a parsed value.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferStatus? TryGetDataTransferStatus(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.TryGetStringEnum<DataTransferStatus>(element, propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferStatus> GetDataTransferStatusArray(this JsonElement element)
		=> Text.Json.JsonElementExtensions.GetStringEnumArray<DataTransferStatus>(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferStatus> GetDataTransferStatusArray(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.GetStringEnumArray<DataTransferStatus>(element, propertyName);

	/// <summary>
	/// Unlike the nullable single-value Try form, this one returns a non-nullable list type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferStatus> TryGetDataTransferStatusArray(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.TryGetStringEnumArray<DataTransferStatus>(element, propertyName);
}
