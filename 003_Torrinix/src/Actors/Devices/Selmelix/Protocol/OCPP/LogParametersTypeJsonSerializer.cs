/*
 * JSON extension readers for LogParametersType. Every method ends in the internal JsonElement
 * constructor, either directly or through a static lambda passed to the generic GetObject,
 * TryGetObject, GetObjectArray and TryGetObjectArray helpers, which deal with the named property
 * or array.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Text.Json;

public static class LogParametersTypeJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static LogParametersType GetLogParametersType(this JsonElement element)
	{
		return new LogParametersType(element);
	}

	/// <summary>
	/// Declared nullable even though it is the Get variant, so callers still need to check the
	/// result for null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static LogParametersType? GetLogParametersType(this JsonElement element, string propertyName)
	{
		// The lambda is static, so it captures no state and calls back into the parameterless
		// reader for each object it is given.
		return element.GetObject(propertyName, static element => element.GetLogParametersType());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static LogParametersType? TryGetLogParametersType(this JsonElement element, string propertyName)
	{
		return element.TryGetObject(propertyName, static element => element.GetLogParametersType());
	}

	/// <summary>
	/// Treats this element itself as the array rather than looking up a named property.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<LogParametersType> GetLogParametersTypeArray(this JsonElement element)
	{
		return element.GetObjectArray(static element => element.GetLogParametersType());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<LogParametersType> GetLogParametersTypeArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, static element => element.GetLogParametersType());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<LogParametersType>? TryGetLogParametersTypeArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, static element => element.GetLogParametersType());
	}
}
