#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Defines JSON serialization capabilities for the <see cref="PostRequestMessage"/>  array.
/// </summary>
public static class PostRequestMessageJsonSerializer
{
	/// <summary>
	/// Gets the <see cref="PostRequestMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <returns>A <see cref="PostRequestMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostRequestMessage GetPostRequestMessage(this JsonElement element) => new(element);

	/// <summary>
	/// Gets the <see cref="PostRequestMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <param name="propertyName"> The property name or the instance.</param>
	/// <returns>A <see cref="PostRequestMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostRequestMessage GetPostRequestMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetPostRequestMessage);

	/// <summary>
	/// Gets the <see cref="PostRequestMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <param name="propertyName"> The property name or the instance.</param>
	/// <returns>A <see cref="PostRequestMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostRequestMessage? TryGetPostRequestMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetPostRequestMessage);

	/// <summary>
	/// Gets the <see cref="IReadOnlyList{T}"/> of <see cref="PostRequestMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <returns>A <see cref="IReadOnlyList{T}"/> of <see cref="PostRequestMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PostRequestMessage> GetPostRequestMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetPostRequestMessage);

	/// <summary>
	/// Gets the <see cref="IReadOnlyList{T}"/> of <see cref="PostRequestMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <param name="propertyName"> The property name or the instance.</param>
	/// <returns>A <see cref="IReadOnlyList{T}"/> of <see cref="PostRequestMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PostRequestMessage> GetPostRequestMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetPostRequestMessage);

	/// <summary>
	/// Gets the <see cref="IReadOnlyList{T}"/> of <see cref="PostRequestMessage"/> from a <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element"> The element to get the instance from.</param>
	/// <param name="propertyName"> The property name or the instance.</param>
	/// <returns>A <see cref="IReadOnlyList{T}"/> of <see cref="PostRequestMessage"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PostRequestMessage>? TryGetPostRequestMessageArray(this JsonElement  element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetPostRequestMessage);
}
