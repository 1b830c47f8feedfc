/*
 * Extension methods on JsonElement that turn JSON into AddDeviceRequest records. The overload
 * taking only an element calls the record's JSON constructor. Every other overload passes that
 * overload as the converter to the shared GetObject, TryGetObject, GetObjectArray or
 * TryGetObjectArray helpers, which locate the named property or array. The Try forms have nullable
 * return types.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class AddDeviceRequestJsonSerializer
{
	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest GetAddDeviceRequest (
		this JsonElement element
	)
	{
		// Target-typed new resolves to the constructor taking a JsonElement; it is internal, so
		// this works only inside the same assembly.
		return new  (element);
	}

	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static  global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest GetAddDeviceRequest (
		this JsonElement element,
		string propertyName
	)
	{
		// The method group picks the single-argument overload above, which the helper runs on the
		// value it finds under propertyName.
		return element.GetObject (
			propertyName,
			GetAddDeviceRequest
		);
	}

	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static  global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest? TryGetAddDeviceRequest (
		this JsonElement element,
		string propertyName
	)
	{
		return element.TryGetObject (
			propertyName,
			GetAddDeviceRequest
		);
	}

	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest> GetAddDeviceRequestArray (
		this JsonElement element
	)
	{
		// The explicit cast fixes the collection type that callers receive as IReadOnlyList of
		// AddDeviceRequest.
		return
		(
			System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest>
		) element.GetObjectArray (
			GetAddDeviceRequest
		);
	}

	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static  System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest> GetAddDeviceRequestArray (
		this JsonElement element,
		string propertyName
	)
	{
		return
		(
		  System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest>
		) element.GetObjectArray (
			propertyName,
			GetAddDeviceRequest
		);
	}

	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static  System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest>? TryGetAddDeviceRequestArray (
		this JsonElement element,
		string propertyName
	)
	{
		// The target is a nullable list, so a null from TryGetObjectArray passes through the cast
		// unchanged.
		return
		(
		  System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest>?
		) element.TryGetObjectArray (
			propertyName,
			GetAddDeviceRequest
		);
	}
}
