using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
 
using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Provides static helper methods to serialize and deserialize <see cref="SelmelixStopTransactionRequestMessage"/> from <see cref="JsonElement"/> instances.
/// </summary>
/// <remarks>
/// This class complements the <see cref="DeviceRequestMessage{TRequest}"/> serializer infrastructure
/// by providing convenience deserialization entry points.
/// </remarks>
public static class SelmelixStopTransactionRequestMessageJsonSerializer
{
	/// <summary>
	/// Deserializes a <see cref="SelmelixStopTransactionRequestMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">JSON element containing the request message.</param>
	/// <returns>A deserialized <see cref="SelmelixStopTransactionRequestMessage"/> instance.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionRequestMessage GetSelmelixStopTransactionRequestMessage(
	    this JsonElement element )
	    => new( element ) ;

	/// <summary>
	/// Deserializes a <see cref="SelmelixStopTransactionRequestMessage"/> from a named property in a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">JSON element containing the property.</param>
	/// <param name="propertyName">Name of the property containing the embedded request message JSON object.</param>
	/// <returns>
	/// A deserialized <see cref="SelmelixStopTransactionRequestMessage"/> instance.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionRequestMessage GetSelmelixStopTransactionRequestMessage(
	    this JsonElement element,
	    string propertyName )
	    => element.GetObject(propertyName, GetSelmelixStopTransactionRequestMessage);

	/// <summary>
	/// Attempts to deserialize a <see cref="SelmelixStopTransactionRequestMessage"/> from a named property in a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">JSON element containing the property.</param>
	/// <param name="propertyName">Name of the property containing the embedded request message JSON object.</param>
	/// <returns>
	/// A deserialized <see cref="SelmelixStopTransactionRequestMessage"/> instance if the property exists and is valid; otherwise <c>null</c>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionRequestMessage? TryGetSelmelixStopTransactionRequestMessage(
	    this JsonElement element,
	    string propertyName )
	    => element.TryGetObject(propertyName, GetSelmelixStopTransactionRequestMessage);

	/// <summary>
	/// Deserializes an array of <see cref="SelmelixStopTransactionRequestMessage"/> elements from a <see cref="JsonElement"/> array.
	/// </summary>
	/// <param name="element">JSON element containing the array.</param>
	/// <returns>A read-only list of deserialized <see cref="SelmelixStopTransactionRequestMessage"/> instances.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopTransactionRequestMessage> GetSelmelixStopTransactionRequestMessageArray(
	    this JsonElement element )
	    => element.GetObjectArray(GetSelmelixStopTransactionRequestMessage);

	/// <summary>
	/// Deserializes an array of <see cref="SelmelixStopTransactionRequestMessage"/> elements from a named property in a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">JSON element containing the property.</param>
	/// <param name="propertyName">Name of the property containing the JSON array.</param>
	/// <returns>A read-only list of deserialized <see cref="SelmelixStopTransactionRequestMessage"/> instances.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopTransactionRequestMessage> GetSelmelixStopTransactionRequestMessageArray(
	    this JsonElement element,
	    string propertyName )
	    => element.GetObjectArray(propertyName, GetSelmelixStopTransactionRequestMessage);

	/// <summary>
	/// Attempts to deserialize an array of <see cref="SelmelixStopTransactionRequestMessage"/> elements from a named property in a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">JSON element containing the property.</param>
	/// <param name="propertyName">Name of the property containing the JSON array.</param>
	/// <returns>
	/// A read-only list of deserialized <see cref="SelmelixStopTransactionRequestMessage"/> instances if the property exists; otherwise <c>null</c>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopTransactionRequestMessage>? TryGetSelmelixStopTransactionRequestMessageArray(
	    this JsonElement element,
	    string propertyName )
	    => element.TryGetObjectArray(propertyName, GetSelmelixStopTransactionRequestMessage);

}
