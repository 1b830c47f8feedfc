/*
 * Extension methods on JsonElement that read GetB2CUserProfileResponseMessage values, in the same
 * shape as the other JSON readers. The parameterless reader calls the message's JsonElement
 * constructor. Every property-name or array variant passes a static lambda that calls that reader
 * to a generic helper. Only the choice of helper, GetObject, TryGetObject, GetObjectArray or
 * TryGetObjectArray, separates the variants.
 */
using Torrinix.Text.Json;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Torrinix.Principals.ServicePrincipals.Responses;

public static class GetB2CUserProfileResponseMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetB2CUserProfileResponseMessage GetGetB2CUserProfileResponseMessage(this JsonElement element)
	{
		// All parsing of the response's own fields happens in the constructor, so this reader adds
		// no checks of its own.
		return new GetB2CUserProfileResponseMessage(element);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetB2CUserProfileResponseMessage GetGetB2CUserProfileResponseMessage(this JsonElement element, string propertyName)
	{
		return element.GetObject<GetB2CUserProfileResponseMessage>(propertyName, static element => element.GetGetB2CUserProfileResponseMessage());
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetB2CUserProfileResponseMessage TryGetGetB2CUserProfileResponseMessage(this JsonElement element, string propertyName)
	{
		return element.TryGetObject<GetB2CUserProfileResponseMessage>(propertyName, static element => element.GetGetB2CUserProfileResponseMessage());
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetB2CUserProfileResponseMessage> GetGetB2CUserProfileResponseMessageArray(this JsonElement element)
	{
		// With no property name, the helper receives the element itself rather than a named
		// property of it.
		return element.GetObjectArray<GetB2CUserProfileResponseMessage>(static element => element.GetGetB2CUserProfileResponseMessage());
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetB2CUserProfileResponseMessage> GetGetB2CUserProfileResponseMessageArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray<GetB2CUserProfileResponseMessage>(propertyName, static element => element.GetGetB2CUserProfileResponseMessage());
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetB2CUserProfileResponseMessage> TryGetGetB2CUserProfileResponseMessageArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray<GetB2CUserProfileResponseMessage>(propertyName, static element => element.GetGetB2CUserProfileResponseMessage());
	}
}
