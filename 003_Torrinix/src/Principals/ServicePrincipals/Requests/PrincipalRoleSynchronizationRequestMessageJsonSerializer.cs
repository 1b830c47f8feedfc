/*
 * Extension methods on JsonElement that read PrincipalRoleSynchronizationRequestMessage values.
 * Each variant ends in the message's JsonElement constructor. The parameterless reader calls it
 * directly on the element. The property-name and array variants hand a static lambda to the
 * generic GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers, and that lambda
 * calls the parameterless reader on each element the helper selects. The Try and non-Try pairs
 * differ only in which helper they call, so any difference in how a missing property is handled
 * lies in those helpers.
 */
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public static class PrincipalRoleSynchronizationRequestMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PrincipalRoleSynchronizationRequestMessage GetPrincipalRoleSynchronizationRequestMessage(this JsonElement element)
	{
		return new PrincipalRoleSynchronizationRequestMessage(element);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PrincipalRoleSynchronizationRequestMessage GetPrincipalRoleSynchronizationRequestMessage(this JsonElement element, string propertyName)
	{
		// The lambda is static, so it captures nothing. Its element is the one the helper picks
		// for propertyName, not the outer element.
		return element.GetObject<PrincipalRoleSynchronizationRequestMessage>(propertyName, static element => element.GetPrincipalRoleSynchronizationRequestMessage());
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PrincipalRoleSynchronizationRequestMessage TryGetPrincipalRoleSynchronizationRequestMessage(this JsonElement element, string propertyName)
	{
		return element.TryGetObject<PrincipalRoleSynchronizationRequestMessage>(propertyName, static element => element.GetPrincipalRoleSynchronizationRequestMessage());
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PrincipalRoleSynchronizationRequestMessage> GetPrincipalRoleSynchronizationRequestMessageArray(this JsonElement element)
	{
		return element.GetObjectArray<PrincipalRoleSynchronizationRequestMessage>(static element => element.GetPrincipalRoleSynchronizationRequestMessage());
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PrincipalRoleSynchronizationRequestMessage> GetPrincipalRoleSynchronizationRequestMessageArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray<PrincipalRoleSynchronizationRequestMessage>(propertyName, static element => element.GetPrincipalRoleSynchronizationRequestMessage());
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PrincipalRoleSynchronizationRequestMessage> TryGetPrincipalRoleSynchronizationRequestMessageArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray<PrincipalRoleSynchronizationRequestMessage>(propertyName, static element => element.GetPrincipalRoleSynchronizationRequestMessage());
	}
}
