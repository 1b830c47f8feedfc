/*
 * Extension methods on JsonElement that build HesApplicationVersionRequest values. Each overload
 * ends in the record's internal JsonElement constructor. The plain one calls it directly, and the
 * others pass it to GetObject, TryGetObject or the array helpers as the reader for each nested
 * object.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests
{
	public static class HesApplicationVersionRequestJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationVersionRequest GetHesApplicationVersionRequest(this JsonElement element)
		{
			// Expects the request object itself, whose "hesApplicationVersion" property the
			// constructor reads.
			return new HesApplicationVersionRequest(element);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationVersionRequest GetHesApplicationVersionRequest(
			this JsonElement element, string propertyName)
		{
			return element.GetObject(propertyName, GetHesApplicationVersionRequest);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationVersionRequest? TryGetHesApplicationVersionRequest(
			this JsonElement element, string propertyName)
		{
			// The result is declared nullable, so callers must handle a null result.
			return element.TryGetObject(propertyName, GetHesApplicationVersionRequest);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationVersionRequest> GetHesApplicationVersionRequestArray(this JsonElement element)
		{
			// The element is treated as the array itself, and no property lookup happens.
			return element.GetObjectArray(GetHesApplicationVersionRequest);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationVersionRequest> GetHesApplicationVersionRequestArray(
			this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, GetHesApplicationVersionRequest);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationVersionRequest> TryGetHesApplicationVersionRequestArray(
			this JsonElement element, string propertyName)
		{
			// Array counterpart of TryGetHesApplicationVersionRequest, declared to return a list
			// rather than null.
			return element.TryGetObjectArray(propertyName, GetHesApplicationVersionRequest);
		}
	}
}
