using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Text.Json;

namespace Torrinix.Actors.Sites.Requests;

/// <summary>
/// Json serializer for <see cref="RemoveSolarPanelNotificationMessage"/>
/// </summary>
public static class RemoveSolarPanelNotificationMessageJsonSerializer
{
	/// <summary>
	/// Deserializes json into <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <returns>Instance of <see cref="RemoveSolarPanelNotificationMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSolarPanelNotificationMessage GetRemoveSolarPanelNotificationMessage(this JsonElement element) => new RemoveSolarPanelNotificationMessage(element);

	/// <summary>
	/// Deserializes json into <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <param name="propertyName">The name of the json property</param>
	/// <returns>Instance of <see cref="RemoveSolarPanelNotificationMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSolarPanelNotificationMessage GetRemoveSolarPanelNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetRemoveSolarPanelNotificationMessage);

	/// <summary>
	/// Deserializes json into <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <param name="propertyName">The name of the json property</param>
	/// <returns>Instance of <see cref="RemoveSolarPanelNotificationMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSolarPanelNotificationMessage? TryGetRemoveSolarPanelNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetRemoveSolarPanelNotificationMessage);

	/// <summary>
	/// Deserializes json into an array of <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <returns>Instance of <see cref="IReadOnlyList{RemoveSolarPanelNotificationMessage}"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSolarPanelNotificationMessage> GetRemoveSolarPanelNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetRemoveSolarPanelNotificationMessage);

	/// <summary>
	/// Deserializes json into an array of <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <param name="propertyName">The name of the json property</param>
	/// <returns>Instance of <see cref="IReadOnlyList{RemoveSolarPanelNotificationMessage}"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSolarPanelNotificationMessage> GetRemoveSolarPanelNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetRemoveSolarPanelNotificationMessage);

	/// <summary>
	/// Deserializes json into an array of <see cref="RemoveSolarPanelNotificationMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <param name="propertyName">The name of the json property</param>
	/// <returns>Instance of <see cref="IReadOnlyList{RemoveSolarPanelNotificationMessage}"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSolarPanelNotificationMessage>? TryGetRemoveSolarPanelNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetRemoveSolarPanelNotificationMessage);
}
