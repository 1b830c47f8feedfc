using System.Text.Json;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// /// Provides JSON deserialization operations for the <see cref="SelmelixStopPhaseRequestMessage"/> class.
/// </summary>
public static class SelmelixStopPhaseRequestMessageJsonSerializer
{
	/// <summary>
	/// Extension method for SelmelixStopPhaseRequestMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequestMessage GetSelmelixStopPhaseRequestMessage(this JsonElement element)
	{
		// Reads the whole element as one message, with the inner request taken from its "request"
		// property.
		return new (element);
	}
	/// <summary>
	/// Extension method for SelmelixStopPhaseRequestMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequestMessage GetSelmelixStopPhaseRequestMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, static element => element.GetSelmelixStopPhaseRequestMessage()!);
	/// <summary>
	/// Extension method for SelmelixStopPhaseRequestMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequestMessage? TryGetSelmelixStopPhaseRequestMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, static element => element.GetSelmelixStopPhaseRequestMessage()!);
	/// <summary>
	/// Extension method for SelmelixStopPhaseRequestMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseRequestMessage?>? GetSelmelixStopPhaseRequestMessageArray(this JsonElement element)
		=> element.GetObjectArray(static element => element.GetSelmelixStopPhaseRequestMessage()!);
	/// <summary>
	/// Extension method for SelmelixStopPhaseRequestMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseRequestMessage?>? GetSelmelixStopPhaseRequestMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, static element => element.GetSelmelixStopPhaseRequestMessage()!);
	/// <summary>
	/// Extension method for SelmelixStopPhaseRequestMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseRequestMessage?>? TryGetSelmelixStopPhaseRequestMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, static element => element.GetSelmelixStopPhaseRequestMessage()!);

}
