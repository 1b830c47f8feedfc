/*
 * Extension methods that turn System.Text.Json elements into Utility records.
 * GetUtility(JsonElement) is the only overload that calls the internal Utility JSON constructor.
 * The other overloads pass GetUtility as a callback to the shared GetObject, TryGetObject,
 * GetObjectArray and TryGetObjectArray helpers, which first select the named property or the array
 * items.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.CSIP.Edges
{
    public static class UtilityJsonSerializer
    {
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Utility GetUtility(this JsonElement element)
		{
			// The constructor runs the EdgeIn base first, then reads effectiveStartDate with the
			// plain reader and effectiveEndDate with the Try reader.
			return new Utility(element);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Utility GetUtility(this JsonElement element, string propertyName)
		{
			return element.GetObject(propertyName, GetUtility);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Utility TryGetUtility(this JsonElement element, string propertyName)
		{
			return element.TryGetObject(propertyName, GetUtility);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Utility> GetUtilityArray(this JsonElement element)
		{
			return element.GetObjectArray(GetUtility);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Utility> GetUtilityArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, GetUtility);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Utility> TryGetUtilityArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray(propertyName, GetUtility);
		}
	}
}
