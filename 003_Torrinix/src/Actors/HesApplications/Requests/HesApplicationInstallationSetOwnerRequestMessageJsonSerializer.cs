/*
 * Extension methods that rebuild HesApplicationInstallationSetOwnerRequestMessage instances from
 * System.Text.Json elements. The parameterless overload calls the internal JSON constructor on the
 * element itself. Every other overload hands that overload to a Torrinix.Text.Json helper as the
 * per-object reader, so single objects, named properties and arrays are all parsed the same way.
 * The Try variants return nullable results and leave to those helpers what counts as absent.
 */
namespace Torrinix.Actors.HesApplications.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Text.Json;

public static class HesApplicationInstallationSetOwnerRequestMessageJsonSerializer
{
	/// <summary>
	/// The element must be the message object itself, not its parent; the constructor then reads
	/// the "request" payload from it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationInstallationSetOwnerRequestMessage GetHesApplicationInstallationSetOwnerRequestMessage(this JsonElement element)
		=> new(json: element);

	/// <summary>
	/// Looks up propertyName on element and parses the value found there with the overload above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationInstallationSetOwnerRequestMessage GetHesApplicationInstallationSetOwnerRequestMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName: propertyName, GetHesApplicationInstallationSetOwnerRequestMessage);

	/// <summary>
	/// Same lookup as the Get overload, but the nullable return type lets the helper report a
	/// missing value as null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationInstallationSetOwnerRequestMessage? TryGetHesApplicationInstallationSetOwnerRequestMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName: propertyName, GetHesApplicationInstallationSetOwnerRequestMessage);

	/// <summary>
	/// Treats element itself as an array and yields one message per item.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationInstallationSetOwnerRequestMessage> GetHesApplicationInstallationSetOwnerRequestMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetHesApplicationInstallationSetOwnerRequestMessage);

	/// <summary>
	/// Reads the array stored under propertyName, parsing each item with the single-object
	/// overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationInstallationSetOwnerRequestMessage> GetHesApplicationInstallationSetOwnerRequestMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetHesApplicationInstallationSetOwnerRequestMessage);

	/// <summary>
	/// Nullable counterpart of the named-array read.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationInstallationSetOwnerRequestMessage>? TryGetHesApplicationInstallationSetOwnerRequestMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetHesApplicationInstallationSetOwnerRequestMessage);
}
