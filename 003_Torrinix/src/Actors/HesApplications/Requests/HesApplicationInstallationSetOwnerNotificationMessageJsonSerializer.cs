/*
 * Extension methods on JsonElement that turn JSON into
 * HesApplicationInstallationSetOwnerNotificationMessage values. The plain overload calls the
 * type's JsonElement constructor. Every other overload hands that overload to a shared helper as
 * the per-object reader, so single properties, optional properties and arrays all parse each
 * object the same way.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests
{
	public static class HesApplicationInstallationSetOwnerNotificationMessageJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallationSetOwnerNotificationMessage GetHesApplicationInstallationSetOwnerNotificationMessage(this JsonElement element)
		{
			// The element must already be the message object itself, not its parent.
			return new HesApplicationInstallationSetOwnerNotificationMessage(element);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallationSetOwnerNotificationMessage GetHesApplicationInstallationSetOwnerNotificationMessage(
			this JsonElement element, string propertyName)
		{
			// Only the single-argument overload fits a one-parameter reader, so the named
			// property's value is what reaches the constructor.
			return element.GetObject(propertyName, GetHesApplicationInstallationSetOwnerNotificationMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallationSetOwnerNotificationMessage? TryGetHesApplicationInstallationSetOwnerNotificationMessage(
			this JsonElement element, string propertyName)
		{
			// The result is declared nullable, unlike the overload above, so callers must handle a
			// null message.
			return element.TryGetObject(propertyName, GetHesApplicationInstallationSetOwnerNotificationMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationInstallationSetOwnerNotificationMessage> GetHesApplicationInstallationSetOwnerNotificationMessageArray(this JsonElement element)
		{
			// Reads the element itself as an array, with no property lookup.
			return element.GetObjectArray(GetHesApplicationInstallationSetOwnerNotificationMessage);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationInstallationSetOwnerNotificationMessage> GetHesApplicationInstallationSetOwnerNotificationMessageArray(
			this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, GetHesApplicationInstallationSetOwnerNotificationMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationInstallationSetOwnerNotificationMessage> TryGetHesApplicationInstallationSetOwnerNotificationMessageArray(
			this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray(propertyName, GetHesApplicationInstallationSetOwnerNotificationMessage);
		}
	}
}
