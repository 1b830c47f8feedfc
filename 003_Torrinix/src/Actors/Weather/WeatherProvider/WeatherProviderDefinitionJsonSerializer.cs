using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
/// Reads and converts a json element to a <see cref="WeatherProviderDefinition" /> object.
/// </summary>
public static class WeatherProviderDefinitionJsonSerializer {
	/// <summary>
	/// Reads and converts a json element to a <see cref="WeatherProviderDefinition" /> object
	/// </summary>
	/// <param name="element"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static WeatherProviderDefinition GetWeatherProviderDefinition(this JsonElement element) => new(element);

	/// <summary>
	/// Reads and converts a json element to a <see cref="WeatherProviderDefinition" /> object
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static WeatherProviderDefinition GetWeatherProviderDefinition(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetWeatherProviderDefinition);

	/// <summary>
	/// If the property to convert does not exist or is null, returns null, otherwise acts as <see cref="GetWeatherProviderDefinition(JsonElement,string)" />.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static WeatherProviderDefinition? TryGetWeatherProviderDefinition(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetWeatherProviderDefinition);

	/// <summary>
	/// Reads and converts a json element to a <see cref="WeatherProviderDefinition" /> array.
	/// </summary>
	/// <param name="element"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<WeatherProviderDefinition> GetWeatherProviderDefinitionArray(this JsonElement element) => element.GetObjectArray(GetWeatherProviderDefinition);

	/// <summary>
	/// Reads and converts a json element to a <see cref="WeatherProviderDefinition" /> array.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<WeatherProviderDefinition> GetWeatherProviderDefinitionArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetWeatherProviderDefinition);

	/// <summary>
	/// If the property to convert does not exist or is null, returns null, otherwise acts as <see cref="GetWeatherProviderDefinition(JsonElement,string)" />.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<WeatherProviderDefinition>? TryGetWeatherProviderDefinitionArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetWeatherProviderDefinition);
}
