#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Defines JSON serialization capabilities for the <see cref="PostNotificationMessage"/>  array.
/// </summary>
public static class PostNotificationMessageJsonSerializer
{
	/// <summary>
	/// Gets the <see cref="PostNotificationMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <returns>A <see cref="PostNotificationMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostNotificationMessage GetPostNotificationMessage(this JsonElement element) => new(element);

	/// <summary>
	/// Gets the <see cref="PostNotificationMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <param name="propertyName"> The property name or the instance.</param>
	/// <returns>A <see cref="PostNotificationMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostNotificationMessage GetPostNotificationMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetPostNotificationMessage);

	/// <summary>
	/// Gets the <see cref="PostNotificationMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <param name="propertyName"> The property name or the instance.</param>
	/// <returns>A <see cref="PostNotificationMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostNotificationMessage? TryGetPostNotificationMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetPostNotificationMessage);

	/// <summary>
	/// Gets the <see cref="IReadOnlyList{T}"/> of <see cref="PostNotificationMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <returns>A <see cref="IReadOnlyList{T}"/> of <see cref="PostNotificationMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PostNotificationMessage> GetPostNotificationMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetPostNotificationMessage);

	/// <summary>
	/// Gets the <see cref="IReadOnlyList{T}"/> of <see cref="PostNotificationMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <param name="propertyName"> The property name or the instance.</param>
	/// <returns>A <see cref="IReadOnlyList{T}"/> of <see cref="PostNotificationMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PostNotificationMessage> GetPostNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetPostNotificationMessage);

	/// <summary>
	/// Gets the <see cref="IReadOnlyList{T}"/> of <see cref="PostNotificationMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <param name="propertyName"> The property name or the instance.</param>
	/// <returns>A <see cref="IReadOnlyList{T}"/> of <see cref="PostNotificationMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PostNotificationMessage>? TryGetPostNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetPostNotificationMessage);
}
