/*
 * Extension methods that turn a JsonElement into the matching concrete HVAC or HVACController by
 * reading its "pk" string and dispatching to the air conditioner or electric heater reader. The
 * property, optional and array helpers pass GetHVAC as the per-object reader to GetObject,
 * TryGetObject and GetObjectArray, so each of them goes through the same discriminator switch.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.HVACs.AirConditioner;
using Torrinix.Actors.Devices.HVACs.ElectricHeater;

#pragma warning disable CS1591, RCS1018

namespace Torrinix.Actors.Devices.HVACs;


/// <inheritdoc cref="IHVAC" />
public static class HVACJsonSerializer
{
	/// <inheritdoc cref="IHVAC" />
	public static HVAC GetHVAC( this JsonElement element )
	{
		// The "pk" value picks the subtype; for example
		// "Actors/Devices/HVACs/AirConditioner/AirConditioner" yields the result of
		// GetAirConditioner. Any value not listed ends in a JsonException that quotes it, so a new
		// HVAC kind needs a new arm here and in GetHVACController.
		return element.GetString( "pk" ) switch
		{
			"Actors/Devices/HVACs/AirConditioner/AirConditioner" => element.GetAirConditioner(),
			"Actors/Devices/HVACs/ElectricHeater/ElectricHeater" => element.GetElectricHeater(),
            
			var type => throw new JsonException( $"Invalid virtual discriminator: \'{type}\'." )
		};
	}

	/// <inheritdoc cref="HVAC" />
	[MethodImpl( MethodImplOptions.AggressiveInlining)]
	public static HVAC GetHVAC( this JsonElement element, string propertyName ) => element.GetObject( propertyName, GetHVAC );

	/// <inheritdoc cref="HVAC" />
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static HVAC? TryGetHVAC( this JsonElement element, string propertyName ) => element.TryGetObject( propertyName, GetHVAC );

	/// <inheritdoc cref="HVAC" />
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<HVAC> GetHVACArray( this JsonElement element ) => element.GetObjectArray( GetHVAC );

	/// <inheritdoc cref="HVAC" />
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<HVAC> GetHVACArray( this JsonElement element, string propertyName ) => element.GetObjectArray( propertyName, GetHVAC );

	/// <inheritdoc cref="HVAC" />
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<HVAC>? TryGetHVACArray( this JsonElement element, string propertyName ) => element.TryGetObjectArray( propertyName, GetHVAC );
	
	
	/// <summary>
	/// Same dispatch as GetHVAC, but it produces controller records; being internal, it is
	/// reachable only from inside this assembly.
	/// </summary>
	internal static HVACController GetHVACController( this JsonElement element )
	{
		// These keys must match those in GetHVAC, or the same JSON would read as a device but fail
		// to read as a controller.
		return element.GetString( "pk" ) switch
		{
			"Actors/Devices/HVACs/AirConditioner/AirConditioner"                => element.GetAirConditionerController(),
			"Actors/Devices/HVACs/ElectricHeater/ElectricHeater"                => element.GetElectricHeaterController(),
            
			var type => throw new JsonException( $"Invalid virtual discriminator: \'{type}\'." )
		};
	}
}
