using System;
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;
using NotNullAttribute=System.Diagnostics.CodeAnalysis.NotNullAttribute;
using MaybeNullAttribute=System.Diagnostics.CodeAnalysis.MaybeNullAttribute;
using System.Runtime.CompilerServices;
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;
#nullable disable
#pragma warning disable

/// <summary>
/// Extension methods that read GetWeatherDataRequest values out of JSON. All overloads end in the
/// internal JsonElement constructor, so field names and required or optional handling live only
/// there. The Try variants give null for an absent property instead of failing, which suits
/// optional members of an enclosing message.
/// </summary>
public static class GetWeatherDataRequestJsonSerializer
{
	#region Array Methods

	/// <summary>
	/// Deserializes a JsonElement instance into a GetWeatherDataRequest array
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetWeatherDataRequest> GetGetWeatherDataRequestArray (this JsonElement element)
		=> element.GetObjectArray(GetGetWeatherDataRequest); 

	/// <summary>
	/// Deserializes a JsonElement instance into a GetWeatherDataRequest array
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetWeatherDataRequest> GetGetWeatherDataRequestArray (this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetGetWeatherDataRequest);

	/// <summary>
	/// Deserializes a JsonElement instance for a given propertyName into a GetWeatherDataRequest array
	/// </summary>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetWeatherDataRequest> TryGetGetWeatherDataRequestArray (this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetGetWeatherDataRequest);

	#endregion Array Methods

	#region Implementations

	/// <summary>
	/// This method will deserialize a GetWeatherDataRequest object from the provided JsonElement object
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetWeatherDataRequest GetGetWeatherDataRequest (this JsonElement element)
		=> new GetWeatherDataRequest(element);

	/// <summary>
	/// This method will deserialize a GetWeatherDataRequest object from the provided JsonElement object
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetWeatherDataRequest GetGetWeatherDataRequest (this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetGetWeatherDataRequest);

	/// <summary>
	/// This method will try and  deserialize a GetWeatherDataRequest object from the 
	/// provided JsonElement object.  If the jsonElement doesn't have the specified property name
	/// this method will return null
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetWeatherDataRequest TryGetGetWeatherDataRequest (this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetGetWeatherDataRequest);

	#endregion Implementations
}
