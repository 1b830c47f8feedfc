/*
 * Extension readers that turn a JsonElement into SelmelixActivityLogData records, singly or as
 * lists, and either required or optional. Each overload feeds
 * GetSelmelixActivityLogData(JsonElement) to a shared object helper from Torrinix.Text.Json, so
 * every path ends in the record's internal JsonElement constructor. The helpers pick the named
 * property, read arrays and handle absent values.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

// ReSharper disable once CheckNamespace
namespace Torrinix.Actors.Devices.Selmelix.Activities;

/// <summary>
/// JSON readers for SelmelixActivityLogData, each delegating to the internal JsonElement constructor.
/// </summary>
public static class SelmelixActivityLogDataJsonSerializer
{
	/// <summary>
	/// Base reader that the other five pass as a method group, so all field parsing stays in the
	/// record's JsonElement constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogData GetSelmelixActivityLogData(this JsonElement element)
		=> new SelmelixActivityLogData(element);

	/// <summary>
	/// Required variant: the shared GetObject helper finds propertyName and runs the base reader on
	/// its value.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogData GetSelmelixActivityLogData(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetSelmelixActivityLogData);

	/// <summary>
	/// Optional variant: the result type is nullable, so a missing property can yield null rather
	/// than a record.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixActivityLogData? TryGetSelmelixActivityLogData(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetSelmelixActivityLogData);
	
	/// <summary>
	/// Treats the element itself as the array and maps each item through the base reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixActivityLogData> GetSelmelixActivityLogDataArray(this JsonElement element)
		=> element.GetObjectArray(GetSelmelixActivityLogData);

	/// <summary>
	/// Reads the array held under propertyName, running the base reader once per item.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixActivityLogData> GetSelmelixActivityLogDataArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetSelmelixActivityLogData);

	/// <summary>
	/// Optional array variant, so its list result may be null when the property is absent.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixActivityLogData>? TryGetSelmelixActivityLogDataArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetSelmelixActivityLogData);
}
