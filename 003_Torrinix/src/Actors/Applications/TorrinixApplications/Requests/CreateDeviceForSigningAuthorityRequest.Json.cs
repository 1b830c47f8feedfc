/*
 * Builds CreateDeviceForSigningAuthorityRequest records from JSON through extension methods on
 * JsonElement. Only the one-argument overload creates a record, and it does so through the
 * record's internal JSON constructor, which hands the whole element to the AddDeviceRequest base.
 * Every other method passes that overload as the per-element converter to a shared Text.Json
 * helper, either for a named property, for an array, or for the Try form of each.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Text.Json;

public static class CreateDeviceForSigningAuthorityRequestJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CreateDeviceForSigningAuthorityRequest GetCreateDeviceForSigningAuthorityRequest(this JsonElement element)
	{
		// The JSON constructor is internal, so code outside the assembly can only reach it through
		// this method.
		return new CreateDeviceForSigningAuthorityRequest(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CreateDeviceForSigningAuthorityRequest GetCreateDeviceForSigningAuthorityRequest(this JsonElement element, string propertyName)
	{
		// Looks up the named property and converts it with the one-argument overload above.
		return element.GetObject(propertyName, GetCreateDeviceForSigningAuthorityRequest);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CreateDeviceForSigningAuthorityRequest TryGetCreateDeviceForSigningAuthorityRequest(this JsonElement element, string propertyName)
	{
		// Uses the same converter as the Get form; what happens when the property is absent is
		// decided by TryGetObject.
		return element.TryGetObject(propertyName, GetCreateDeviceForSigningAuthorityRequest);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CreateDeviceForSigningAuthorityRequest> GetCreateDeviceForSigningAuthorityRequestArray(this JsonElement element)
	{
		// The element itself is the array source here, not one of its properties.
		return element.GetObjectArray(GetCreateDeviceForSigningAuthorityRequest);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CreateDeviceForSigningAuthorityRequest> GetCreateDeviceForSigningAuthorityRequestArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, GetCreateDeviceForSigningAuthorityRequest);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CreateDeviceForSigningAuthorityRequest> TryGetCreateDeviceForSigningAuthorityRequestArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetCreateDeviceForSigningAuthorityRequest);
	}
}
