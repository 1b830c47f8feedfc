/*
 * Extension methods on JsonElement that turn JSON into
 * GetSigningAuthorityCertificateRequestMessage records. The overload taking only an element calls
 * the message's JSON constructor, which reads the nested request property before building the base
 * message. Every other overload passes that overload as the converter to the shared GetObject,
 * TryGetObject, GetObjectArray or TryGetObjectArray helpers, which locate the named property or
 * array. The Try forms have nullable return types.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class GetSigningAuthorityCertificateRequestMessageJsonSerializer
{
	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessage GetGetSigningAuthorityCertificateRequestMessage (
		this JsonElement element
	)
	{
		// The JSON constructor is internal, so this wrapper is the public route for callers
		// outside the assembly.
		return new global::Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessage (element);
	}

	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessage GetGetSigningAuthorityCertificateRequestMessage (
		this JsonElement element,
		string propertyName
	)
	{
		// The method group selects the single-argument overload, which the helper applies to the
		// value it finds under propertyName.
		return element.GetObject (
			propertyName,
			GetGetSigningAuthorityCertificateRequestMessage
		);
	}

	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessage? TryGetGetSigningAuthorityCertificateRequestMessage (
		this JsonElement element,
		string propertyName
	)
	{
		// The nullable return type lets this form yield null, unlike the overload above.
		return element.TryGetObject (
			propertyName,
			GetGetSigningAuthorityCertificateRequestMessage
		);
	}

	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessage> GetGetSigningAuthorityCertificateRequestMessageArray (
		this JsonElement element
	)
	{
		// The element itself is treated as the array, and each item goes through the same
		// converter; the cast fixes the type to IReadOnlyList.
		return
		(
			System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessage>
		) element.GetObjectArray (
			GetGetSigningAuthorityCertificateRequestMessage
		);
	}

	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessage> GetGetSigningAuthorityCertificateRequestMessageArray (
		this JsonElement element,
		string propertyName
	)
	{
		// Unlike the overload above, the array is looked up under propertyName before each item is
		// converted.
		return
		(
		  System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessage>
		) element.GetObjectArray (
			propertyName,
			GetGetSigningAuthorityCertificateRequestMessage
		);
	}

	[MethodImpl (MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessage>? TryGetGetSigningAuthorityCertificateRequestMessageArray (
		this JsonElement element,
		string propertyName
	)
	{
		// The target is a nullable list, so a null from TryGetObjectArray passes through the cast
		// unchanged.
		return
		(
		  System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessage>?
		) element.TryGetObjectArray (
			propertyName,
			GetGetSigningAuthorityCertificateRequestMessage
		);
	}
}
