/*
 * Extension methods that read TariffResponseMessage values out of JSON elements.
 * GetTariffResponseMessage(JsonElement) builds one through the type's constructor that takes a
 * JsonElement. Every other overload passes that method as the factory to shared helpers for a
 * named property, an array, or their Try variants.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Responses
{
	public static class TariffResponseMessageJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffResponseMessage GetTariffResponseMessage(this JsonElement element)
		{
			return new(element);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffResponseMessage GetTariffResponseMessage(this JsonElement element, string propertyName)
		{
			return element.GetObject(propertyName, GetTariffResponseMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffResponseMessage TryGetTariffResponseMessage(this JsonElement element, string propertyName)
		{
			// Uses TryGetObject where the overload above uses GetObject; the factory passed is the
			// same.
			return element.TryGetObject(propertyName, GetTariffResponseMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffResponseMessage> GetTariffResponseMessageArray(this JsonElement element)
		{
			// Works on the element itself rather than on a named property, unlike the two
			// overloads below.
			return element.GetObjectArray(GetTariffResponseMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffResponseMessage> GetTariffResponseMessageArray(this JsonElement element,
			string propertyName)
		{
			return element.GetObjectArray(propertyName, GetTariffResponseMessage);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffResponseMessage> TryGetTariffResponseMessageArray(this JsonElement element,
			string propertyName)
		{
			return element.TryGetObjectArray(propertyName, GetTariffResponseMessage);
		}
	}
}
