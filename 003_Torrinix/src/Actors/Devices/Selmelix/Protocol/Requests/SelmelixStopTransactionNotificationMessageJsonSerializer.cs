using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
 
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Provides static helper methods to serialize and deserialize <see cref="SelmelixStopTransactionNotificationMessage"/> 
/// from <see cref="JsonElement"/> instances.
/// </summary>
/// <remarks>
/// This class complements the <see cref="NotificationMessage"/> serializer infrastructure
/// by providing convenience deserialization entry points.
/// </remarks>
public static class SelmelixStopTransactionNotificationMessageJsonSerializer
{
	/// <summary>
	/// Deserializes an <see cref="SelmelixStopTransactionNotificationMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">JSON element containing the notification message.</param>
	/// <returns>A deserialized <see cref="SelmelixStopTransactionNotificationMessage"/> instance.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionNotificationMessage GetSelmelixStopTransactionNotificationMessage(
	    this JsonElement element )
	    => new( element ) ;

	/// <summary>
	/// Deserializes a <see cref="SelmelixStopTransactionNotificationMessage"/> from a named property in a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">JSON element containing the property.</param>
	/// <param name="propertyName">Name of the property containing the JSON notification object.</param>
	/// <returns>
	/// A deserialized <see cref="SelmelixStopTransactionNotificationMessage"/> instance.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionNotificationMessage GetSelmelixStopTransactionNotificationMessage(
	    this JsonElement element,
	    string propertyName )
	    => element.GetObject(propertyName, GetSelmelixStopTransactionNotificationMessage);

	/// <summary>
	/// Attempts to deserialize an optional <see cref="SelmelixStopTransactionNotificationMessage"/> from a named property in a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">JSON element containing the property.</param>
	/// <param name="propertyName">Name of the property containing the JSON notification object.</param>
	/// <returns>
	/// A deserialized <see cref="SelmelixStopTransactionNotificationMessage"/> instance if the property exists and is valid; otherwise <c>null</c>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionNotificationMessage? TryGetSelmelixStopTransactionNotificationMessage(
	    this JsonElement element,
	    string propertyName )
	    => element.TryGetObject(propertyName, GetSelmelixStopTransactionNotificationMessage);

	/// <summary>
	/// Deserializes an array of <see cref="SelmelixStopTransactionNotificationMessage"/> elements from a <see cref="JsonElement"/> array.
	/// </summary>
	/// <param name="element">JSON element containing the array.</param>
	/// <returns>A read-only list of deserialized <see cref="SelmelixStopTransactionNotificationMessage"/> instances.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopTransactionNotificationMessage> GetSelmelixStopTransactionNotificationMessageArray(
	    this JsonElement element )
	    => element.GetObjectArray(GetSelmelixStopTransactionNotificationMessage);

	/// <summary>
	/// Deserializes an array of <see cref="SelmelixStopTransactionNotificationMessage"/> elements from a named property in a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">JSON element containing the property.</param>
	/// <param name="propertyName">Name of the property containing the JSON array.</param>
	/// <returns>A read-only list of deserialized <see cref="SelmelixStopTransactionNotificationMessage"/> instances.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopTransactionNotificationMessage> GetSelmelixStopTransactionNotificationMessageArray(
	    this JsonElement element,
	    string propertyName )
	    => element.GetObjectArray(propertyName, GetSelmelixStopTransactionNotificationMessage);

	/// <summary>
	/// Attempts to deserialize an array of <see cref="SelmelixStopTransactionNotificationMessage"/> elements from a named property in a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">JSON element containing the property.</param>
	/// <param name="propertyName">Name of the property containing the JSON array.</param>
	/// <returns>
	/// A read-only list of deserialized <see cref="SelmelixStopTransactionNotificationMessage"/> instances if the property exists; otherwise <c>null</c>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopTransactionNotificationMessage>? TryGetSelmelixStopTransactionNotificationMessageArray(
	    this JsonElement element,
	    string propertyName )
	    => element.TryGetObjectArray(propertyName, GetSelmelixStopTransactionNotificationMessage);

}
