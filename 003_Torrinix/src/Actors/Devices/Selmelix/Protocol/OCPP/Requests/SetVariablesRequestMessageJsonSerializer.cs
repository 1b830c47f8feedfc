/*
 * Extension methods that read SetVariablesRequestMessage values from System.Text.Json elements.
 * The element-level reader calls the internal JSON constructor, which takes the payload from the
 * "request" property. The other overloads pass that reader as a factory to the shared GetObject,
 * TryGetObject, GetObjectArray and TryGetObjectArray helpers.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class SetVariablesRequestMessageJsonSerializer
{
	/// <summary>
	/// Every other overload ends here, so changes to how a message is parsed belong in the
	/// constructor, not in these wrappers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SetVariablesRequestMessage GetSetVariablesRequestMessage(this JsonElement element)
		=> new SetVariablesRequestMessage(element);

	/// <summary>
	/// Reads the named property's value as a message by delegating to GetObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SetVariablesRequestMessage GetSetVariablesRequestMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetSetVariablesRequestMessage);

	/// <summary>
	/// Try variant that delegates to TryGetObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SetVariablesRequestMessage TryGetSetVariablesRequestMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetSetVariablesRequestMessage);

	/// <summary>
	/// Treats the element itself as an array and builds one message per item.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SetVariablesRequestMessage> GetSetVariablesRequestMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetSetVariablesRequestMessage);

	/// <summary>
	/// Reads the array from a named property instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SetVariablesRequestMessage> GetSetVariablesRequestMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetSetVariablesRequestMessage);

	/// <summary>
	/// Result may be null, so callers must check it before iterating.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SetVariablesRequestMessage>? TryGetSetVariablesRequestMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetSetVariablesRequestMessage);
}
