/*
 * Extension methods that read UtilityContract records from System.Text.Json elements: the element
 * itself, a named property, or an array, in required and optional forms. Each passes the
 * single-element GetUtilityContract to the generic object helpers. Every path therefore ends in
 * the JsonElement constructor of UtilityContract, which reads the billing day and the two dates.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Edges;

public static class UtilityContractJsonSerializer
{
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static UtilityContract GetUtilityContract(this JsonElement element)
	{
		return new UtilityContract( element );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static UtilityContract GetUtilityContract(this JsonElement element, string propertyName)
	{
		return element.GetObject( propertyName, GetUtilityContract! );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static UtilityContract? TryGetUtilityContract(this JsonElement element, string propertyName)
	{
		// The Try forms differ from the Get forms only in their nullable return type. What happens
		// when the property is absent is left to the generic helpers.
		return element.TryGetObject( propertyName, GetUtilityContract! );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<UtilityContract> GetUtilityContractArray(this JsonElement element)
	{
		return element.GetObjectArray( GetUtilityContract! );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<UtilityContract> GetUtilityContractArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray( propertyName, GetUtilityContract! );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<UtilityContract>? TryGetUtilityContractArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray( propertyName, GetUtilityContract! );
	}
}
