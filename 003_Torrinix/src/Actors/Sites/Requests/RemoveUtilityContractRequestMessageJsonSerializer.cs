using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Text.Json;

namespace Torrinix.Actors.Sites.Requests;

/// <summary>
/// Json serializer for <see cref="RemoveUtilityContractRequestMessage"/>
/// </summary>
public static class RemoveUtilityContractRequestMessageJsonSerializer
{
	/// <summary>
	/// Deserializes json into <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <returns>Instance of <see cref="RemoveUtilityContractRequestMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveUtilityContractRequestMessage GetRemoveUtilityContractRequestMessage(this JsonElement element) => new RemoveUtilityContractRequestMessage(element);

	/// <summary>
	/// Deserializes json into <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <param name="propertyName">The name of the json property</param>
	/// <returns>Instance of <see cref="RemoveUtilityContractRequestMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveUtilityContractRequestMessage GetRemoveUtilityContractRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetRemoveUtilityContractRequestMessage);

	/// <summary>
	/// Deserializes json into <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <param name="propertyName">The name of the json property</param>
	/// <returns>Instance of <see cref="RemoveUtilityContractRequestMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveUtilityContractRequestMessage? TryGetRemoveUtilityContractRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetRemoveUtilityContractRequestMessage);

	/// <summary>
	/// Deserializes json into an array of <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <returns>Instance of <see cref="IReadOnlyList{RemoveUtilityContractRequestMessage}"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveUtilityContractRequestMessage> GetRemoveUtilityContractRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetRemoveUtilityContractRequestMessage);

	/// <summary>
	/// Deserializes json into an array of <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <param name="propertyName">The name of the json property</param>
	/// <returns>Instance of <see cref="IReadOnlyList{RemoveUtilityContractRequestMessage}"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveUtilityContractRequestMessage> GetRemoveUtilityContractRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetRemoveUtilityContractRequestMessage);

	/// <summary>
	/// Deserializes json into an array of <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="element">The json to deserialize</param>
	/// <param name="propertyName">The name of the json property</param>
	/// <returns>Instance of <see cref="IReadOnlyList{RemoveUtilityContractRequestMessage}"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveUtilityContractRequestMessage>? TryGetRemoveUtilityContractRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetRemoveUtilityContractRequestMessage);
}
