/*
 * Builds RemoveSigningAuthorityRequest records from JSON through extension methods on JsonElement.
 * Only the one-argument overload creates a record, through the internal constructor. That
 * constructor reads a Guid from "id" with GetGuid and a nullable flag from "purgeCertificate" with
 * TryGetBoolean. The other methods supply that overload as the converter to the shared helpers for
 * named properties, arrays and their Try forms.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Text.Json;

public static class RemoveSigningAuthorityRequestJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSigningAuthorityRequest GetRemoveSigningAuthorityRequest(this JsonElement element)
	{
		// The record's ToJson writes "id" and "purgeCertificate" under the same names, so its
		// output can be read back here.
		return new RemoveSigningAuthorityRequest(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSigningAuthorityRequest GetRemoveSigningAuthorityRequest(this JsonElement element, string propertyName)
	{
		// Reads the named property and converts it with the one-argument overload.
		return element.GetObject(propertyName, GetRemoveSigningAuthorityRequest);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSigningAuthorityRequest TryGetRemoveSigningAuthorityRequest(this JsonElement element, string propertyName)
	{
		// What happens when the property is absent is decided by TryGetObject, not here.
		return element.TryGetObject(propertyName, GetRemoveSigningAuthorityRequest);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSigningAuthorityRequest> GetRemoveSigningAuthorityRequestArray(this JsonElement element)
	{
		// The element itself is treated as the array, and each item is parsed by the one-argument
		// overload.
		return element.GetObjectArray(GetRemoveSigningAuthorityRequest);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSigningAuthorityRequest> GetRemoveSigningAuthorityRequestArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, GetRemoveSigningAuthorityRequest);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSigningAuthorityRequest> TryGetRemoveSigningAuthorityRequestArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetRemoveSigningAuthorityRequest);
	}
}
