/*
 * Provides JsonElement extension readers for AddToRoleRequestMessage. The single-argument reader
 * calls the internal JSON constructor. The property, optional-property and array readers pass that
 * reader as a delegate to the shared Torrinix.Text.Json helpers, and the Try forms use those
 * helpers' Try variants.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Groups.Requests
{
	public static class AddToRoleRequestMessageJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleRequestMessage GetAddToRoleRequestMessage(this JsonElement element)
		{
			return new AddToRoleRequestMessage(element);
		}

		/// <summary>
		/// The method group resolves to the one-parameter overload, the only one that fits a
		/// single-element reader delegate.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleRequestMessage GetAddToRoleRequestMessage(this JsonElement element, string propertyName)
		{
			return element.GetObject(propertyName, GetAddToRoleRequestMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleRequestMessage TryGetAddToRoleRequestMessage(this JsonElement element, string propertyName)
		{
			return element.TryGetObject(propertyName, GetAddToRoleRequestMessage);
		}

		/// <summary>
		/// Reads the element itself as the array, while the following overloads first look up a
		/// named property.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddToRoleRequestMessage> GetAddToRoleRequestMessageArray(this JsonElement element)
		{
			return element.GetObjectArray(GetAddToRoleRequestMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddToRoleRequestMessage> GetAddToRoleRequestMessageArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, GetAddToRoleRequestMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddToRoleRequestMessage> TryGetAddToRoleRequestMessageArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray(propertyName, GetAddToRoleRequestMessage);
		}
	}
}
