using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.HVACs;

#pragma warning disable CS1591, RCS1018

namespace Torrinix.Actors.Devices.HVACs;


/// <inheritdoc cref="IHVAC" />
public static class HVACDefinitionJsonSerializer
{
	/// <inheritdoc cref="IHVAC" />
	[MethodImpl( MethodImplOptions.AggressiveInlining)]
	public static HVACDefinition GetHVACDefinition( this JsonElement element )
		=> new HVACDefinition( element );

	/// <inheritdoc cref="HVACDefinition" />
	[MethodImpl( MethodImplOptions.AggressiveInlining)]
	public static HVACDefinition GetHVACDefinition( this JsonElement element, string propertyName ) => element.GetObject( propertyName, GetHVACDefinition );

	/// <inheritdoc cref="HVACDefinition" />
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static HVACDefinition? TryGetHVACDefinition( this JsonElement element, string propertyName ) => element.TryGetObject( propertyName, GetHVACDefinition );

	/// <inheritdoc cref="HVACDefinition" />
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<HVACDefinition> GetHVACDefinitionArray( this JsonElement element ) => element.GetObjectArray( GetHVACDefinition );

	/// <inheritdoc cref="HVACDefinition" />
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<HVACDefinition> GetHVACDefinitionArray( this JsonElement element, string propertyName ) => element.GetObjectArray( propertyName, GetHVACDefinition );

	/// <inheritdoc cref="HVACDefinition" />
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<HVACDefinition>? TryGetHVACDefinitionArray( this JsonElement element, string propertyName ) => element.TryGetObjectArray( propertyName, GetHVACDefinition );
}
