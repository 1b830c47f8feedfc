/*
 * Provides JsonElement extension readers for AddToRoleNotificationMessage. The single-argument
 * reader calls the internal JSON constructor. Every other reader hands that reader, as a delegate,
 * to the shared Torrinix.Text.Json helpers, which locate a named property or walk an array. The
 * Try forms use the helpers' Try variants for properties that may be absent.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Groups.Requests
{
	public static class AddToRoleNotificationMessageJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleNotificationMessage GetAddToRoleNotificationMessage(this JsonElement element)
		{
			return new AddToRoleNotificationMessage(element);
		}

		/// <summary>
		/// The method group passed here resolves to the one-parameter overload above, because only
		/// that overload fits a single-element reader delegate.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleNotificationMessage GetAddToRoleNotificationMessage(this JsonElement element, string propertyName)
		{
			return element.GetObject(propertyName, GetAddToRoleNotificationMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleNotificationMessage TryGetAddToRoleNotificationMessage(this JsonElement element, string propertyName)
		{
			return element.TryGetObject(propertyName, GetAddToRoleNotificationMessage);
		}

		/// <summary>
		/// This overload treats the element itself as the array; the next two read the array from a
		/// named property instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArray(this JsonElement element)
		{
			return element.GetObjectArray(GetAddToRoleNotificationMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, GetAddToRoleNotificationMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddToRoleNotificationMessage> TryGetAddToRoleNotificationMessageArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray(propertyName, GetAddToRoleNotificationMessage);
		}
	}
}
