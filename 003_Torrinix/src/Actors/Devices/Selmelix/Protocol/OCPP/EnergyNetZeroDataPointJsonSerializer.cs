using System.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Deserializes a <see cref="EnergyNetZeroDataPoint"/> from a <see cref="JsonElement"/>.
/// </summary>
public static class EnergyNetZeroDataPointJsonSerializer
{
	/// <summary>
	/// Deserializes a <see cref="EnergyNetZeroDataPoint"/> from a Json element.
	/// </summary>
	/// <param name="element">The Json parser element to be serialized.</param>
	/// <returns>The new <see cref="EnergyNetZeroDataPoint"/> from the Json data.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EnergyNetZeroDataPoint GetEnergyNetZeroDataPoint(this JsonElement element) =>
		new(element);

	/// <summary>
	/// Deserializes a <see cref="EnergyNetZeroDataPoint"/> from a Json element.
	/// </summary>
	/// <param name="element">The parent element.</param>
	/// <param name="propertyName">The name of the element to deserialize.</param>
	/// <returns>The new <see cref="EnergyNetZeroDataPoint"/> from the Json data.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EnergyNetZeroDataPoint? GetEnergyNetZeroDataPoint(this JsonElement element, string propertyName) =>
		element.GetObject(propertyName, GetEnergyNetZeroDataPoint);

	/// <summary>
	/// Gets a <see cref="EnergyNetZeroDataPoint"/> from an optional Json element.
	/// </summary>
	/// <param name="element">The parent Json element.</param>
	/// <param name="propertyName">The property name of the optional element.</param>
	/// <returns>The new <see cref="EnergyNetZeroDataPoint"/> element value if found.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EnergyNetZeroDataPoint? TryGetEnergyNetZeroDataPoint(this JsonElement element, string propertyName) =>
		element.TryGetObject(propertyName, GetEnergyNetZeroDataPoint);

	/// <summary>
	/// Gets a <see cref="EnergyNetZeroDataPoint"/> array from a Json element.
	/// </summary>
	/// <param name="element">The parent Json element.</param>
	/// <returns>The new typed array if found.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EnergyNetZeroDataPoint>? GetEnergyNetZeroDataPointArray(this JsonElement element) =>
		element.GetObjectArray(GetEnergyNetZeroDataPoint);

	/// <summary>
	/// Gets a <see cref="EnergyNetZeroDataPoint"/> array from a Json element.
	/// </summary>
	/// <param name="element">The parent element.</param>
	/// <param name="propertyName">The name of the element to deserialize.</param>
	/// <returns>The new typed array if found.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EnergyNetZeroDataPoint>? GetEnergyNetZeroDataPointArray(this JsonElement element, string propertyName) =>
		element.GetObjectArray(propertyName, GetEnergyNetZeroDataPoint);

	/// <summary>
	/// Gets a <see cref="EnergyNetZeroDataPoint"/> array from an optional Json element.
	/// </summary>
	/// <param name="element">The parent Json element.</param>
	/// <param name="propertyName">The property name of the optional element.</param>
	/// <returns>The new <see cref="EnergyNetZeroDataPoint"/> array if found.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EnergyNetZeroDataPoint>? TryGetEnergyNetZeroDataPointArray(this JsonElement element, string propertyName) =>
		element.TryGetObjectArray(propertyName, GetEnergyNetZeroDataPoint);
}
