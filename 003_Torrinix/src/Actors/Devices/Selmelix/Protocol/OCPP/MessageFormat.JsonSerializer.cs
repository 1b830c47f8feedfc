/*
 * Typed MessageFormat readers over JsonElement, each forwarding to the generic string-enum helpers
 * with MessageFormat as the type argument, so callers need not spell out the generic call.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class MessageFormatJsonSerializer
{
	/// <summary>
	/// Overloads without a property name convert the element itself; those with one read the named
	/// property of an object element.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MessageFormat GetMessageFormat(this JsonElement element)=> element.GetStringEnum<MessageFormat>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MessageFormat GetMessageFormat(this JsonElement element, string propertyName)=> element.GetStringEnum<MessageFormat>(propertyName);

	/// <summary>
	/// The TryGet forms are for optional properties: the single-value one returns a nullable
	/// MessageFormat, while the array one still declares a non-nullable list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MessageFormat? TryGetMessageFormat(this JsonElement element, string propertyName)=> element.TryGetStringEnum<MessageFormat>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MessageFormat> GetMessageFormatArray(this JsonElement element) => element.GetStringEnumArray<MessageFormat>();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MessageFormat> GetMessageFormatArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<MessageFormat>(propertyName);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MessageFormat> TryGetMessageFormatArray(this JsonElement element, string propertyName)=> element.TryGetStringEnumArray<MessageFormat>(propertyName);
}
