/*
 * Extension methods on JsonElement for SelmelixStopPhaseRequest, shaped like the AlarmCode JSON
 * serializer. One overload wraps the element through the SelmelixStopPhaseRequest JsonElement
 * constructor. The others reuse that overload as the converter for the GetObject, TryGetObject,
 * GetObjectArray and TryGetObjectArray helpers.
 */
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;
public static class SelmelixStopPhaseRequestJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequest GetSelmelixStopPhaseRequest(this JsonElement element)
	=> new SelmelixStopPhaseRequest(element);

	/// <summary>
	/// The value is looked up under propertyName through GetObject and converted with the
	/// element-only overload above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequest GetSelmelixStopPhaseRequest(this JsonElement element, string propertyName)
	=> element.GetObject(propertyName, GetSelmelixStopPhaseRequest);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequest TryGetSelmelixStopPhaseRequest(this JsonElement element, string propertyName)
	=> element.TryGetObject(propertyName, GetSelmelixStopPhaseRequest);


	/// <summary>
	/// The element itself is treated as the array; the propertyName overloads first look the array
	/// up by name.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseRequest> GetSelmelixStopPhaseRequestArray(this JsonElement element)
	=> element.GetObjectArray(GetSelmelixStopPhaseRequest);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseRequest> GetSelmelixStopPhaseRequestArray(this JsonElement element, string propertyName)
	=> element.GetObjectArray(propertyName, GetSelmelixStopPhaseRequest);


	/// <summary>
	/// This uses the same converter as the other array overloads; only the helper differs,
	/// TryGetObjectArray instead of GetObjectArray.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseRequest> TryGetSelmelixStopPhaseRequestArray(this JsonElement element, string propertyName)
	=> element.TryGetObjectArray(propertyName, GetSelmelixStopPhaseRequest);

}
