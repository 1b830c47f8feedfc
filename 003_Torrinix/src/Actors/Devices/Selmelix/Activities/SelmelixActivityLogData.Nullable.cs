/*
 * Extension readers that turn JSON values into SelmelixActivityLogCategory, one at a time or as
 * lists. Each reader passes the enum type to a generic string-enum helper from Torrinix.Text.Json,
 * which matches names and looks up properties. The record's JsonElement constructor calls the
 * property-name overload.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

namespace Torrinix.Actors.Devices.Selmelix.Activities;

/// <summary>
/// JSON readers for SelmelixActivityLogCategory, which is stored as its string name rather than a
/// number, matching WriteStringEnum in ToJson.
/// </summary>
public static class SelmelixActivityLogCategoryJsonSerializer
{
	/// <summary>
	/// Converts the element itself, expected to hold the enum name as a string.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogCategory GetSelmelixActivityLogCategory(this JsonElement element)
		=> element.GetStringEnum<SelmelixActivityLogCategory>();

	/// <summary>
	/// Required overload that the record constructor calls for "selmelixActivityLogCategory".
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogCategory GetSelmelixActivityLogCategory(this JsonElement element, string propertyName)
		=> element.GetStringEnum<SelmelixActivityLogCategory>(propertyName);
	
	/// <summary>
	/// Optional overload whose nullable result leaves room for a missing property.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogCategory? TryGetSelmelixActivityLogCategory(this JsonElement element, string propertyName)
		=> element.TryGetStringEnum<SelmelixActivityLogCategory>(propertyName);

	/// <summary>
	/// Treats the element itself as an array of enum names.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixActivityLogCategory> GetSelmelixActivityLogCategoryArray(this JsonElement element)
		=> element.GetStringEnumArray<SelmelixActivityLogCategory>();
	
	/// <summary>
	/// Reads the array of enum names stored under propertyName.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixActivityLogCategory> GetSelmelixActivityLogCategoryArray(this JsonElement element, string propertyName)
		=> element.GetStringEnumArray<SelmelixActivityLogCategory>(propertyName);
	
	/// <summary>
	/// Try variant for arrays, and unlike the other Try readers its return type is not nullable.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixActivityLogCategory> TryGetSelmelixActivityLogCategoryArray(this JsonElement element, string propertyName)
		=> element.TryGetStringEnumArray<SelmelixActivityLogCategory>(propertyName);
}
