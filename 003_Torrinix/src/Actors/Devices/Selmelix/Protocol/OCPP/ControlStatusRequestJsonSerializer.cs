using System.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Deserializes a <see cref="ControlStatusRequest"/> from a <see cref="JsonElement"/>.
/// </summary>
public static class ControlStatusRequestJsonSerializer
{
	/// <summary>
	/// Deserializes a <see cref="ControlStatusRequest"/> from a Json element.
	/// </summary>
	/// <param name="element">The Json parser element to be serialized.</param>
	/// <returns>The new <see cref="ControlStatusRequest"/> from the Json data.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStatusRequest GetControlStatusRequest(this JsonElement element) =>
		new(element);

	/// <summary>
	/// Deserializes a <see cref="ControlStatusRequest"/> from a Json element.
	/// </summary>
	/// <param name="element">The parent element.</param>
	/// <param name="propertyName">The name of the element to deserialize.</param>
	/// <returns>The new <see cref="ControlStatusRequest"/> from the Json data.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStatusRequest? GetControlStatusRequest(this JsonElement element, string propertyName) =>
		element.GetObject(propertyName, GetControlStatusRequest);

	/// <summary>
	/// Gets a <see cref="ControlStatusRequest"/> from an optional Json element.
	/// </summary>
	/// <param name="element">The parent Json element.</param>
	/// <param name="propertyName">The property name of the optional element.</param>
	/// <returns>The new <see cref="ControlStatusRequest"/> element value if found.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ControlStatusRequest? TryGetControlStatusRequest(this JsonElement element, string propertyName) =>
		element.TryGetObject(propertyName, GetControlStatusRequest);

	/// <summary>
	/// Gets a <see cref="ControlStatusRequest"/> array from a Json element.
	/// </summary>
	/// <param name="element">The parent Json element.</param>
	/// <returns>The new typed array if found.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStatusRequest>? GetControlStatusRequestArray(this JsonElement element) =>
		element.GetObjectArray(GetControlStatusRequest);

	/// <summary>
	/// Gets a <see cref="ControlStatusRequest"/> array from a Json element.
	/// </summary>
	/// <param name="element">The parent element.</param>
	/// <param name="propertyName">The name of the element to deserialize.</param>
	/// <returns>The new typed array if found.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStatusRequest>? GetControlStatusRequestArray(this JsonElement element, string propertyName) =>
		element.GetObjectArray(propertyName, GetControlStatusRequest);

	/// <summary>
	/// Gets a <see cref="ControlStatusRequest"/> array from an optional Json element.
	/// </summary>
	/// <param name="element">The parent Json element.</param>
	/// <param name="propertyName">The property name of the optional element.</param>
	/// <returns>The new <see cref="ControlStatusRequest"/> array if found.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ControlStatusRequest>? TryGetControlStatusRequestArray(this JsonElement element, string propertyName) =>
		element.TryGetObjectArray(propertyName, GetControlStatusRequest);
}
