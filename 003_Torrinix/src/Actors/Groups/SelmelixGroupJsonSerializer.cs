using Torrinix.Actors.Groups.Requests;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Groups
{
	/// <summary>
	/// Extension helpers that read a SelmelixGroup out of a JsonElement, either the element itself
	/// or a named property of it.
	/// </summary>
	public static class SelmelixGroupJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGroup GetSelmelixGroup(this JsonElement element)
		{
			return new SelmelixGroup(element);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGroup GetSelmelixGroup(this JsonElement element, string propertyName)
		{
			// Strict form: goes through GetObject, unlike the TryGet form below, which goes
			// through TryGetObject for an optional property.
			return element.GetObject<SelmelixGroup>(propertyName, GetSelmelixGroup);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGroup TryGetSelmelixGroup(this JsonElement element, string propertyName)
		{
			return element.TryGetObject<SelmelixGroup>(propertyName, GetSelmelixGroup);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixGroup> GetSelmelixGroupArray(this JsonElement element)
		{
			// Reads the element itself as an array, each item built by GetSelmelixGroup.
			return element.GetObjectArray<SelmelixGroup>(GetSelmelixGroup);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixGroup> GetSelmelixGroupArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray<SelmelixGroup>(propertyName, GetSelmelixGroup);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixGroup> TryGetSelmelixGroupArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray<SelmelixGroup>(propertyName, GetSelmelixGroup);
		}

		/// <summary>
		/// Internal: builds a controller from the JSON element rather than a SelmelixGroup record.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal static SelmelixGroupController GetSelmelixGroupController(this JsonElement element)
		{
			return new SelmelixGroupController(element);
		}
	}
}
