/*
 * Public extension methods on JsonElement that produce TariffPeriod values by reaching the
 * record's internal JSON constructor. The single-argument GetTariffPeriod is the per-element
 * reader. Every other method passes it as a method group to the shared object and array helpers,
 * together with propertyName where one is given.
 */
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;

namespace Torrinix.Common.Services.Catalog.Models;
public static class TariffPeriodJsonSerializer
{

	/// <summary>
	/// Treats the element itself as the object holding end and start; no property lookup happens
	/// here.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Common.Services.Catalog.Models.TariffPeriod GetTariffPeriod(this global::System.Text.Json.JsonElement element) => new global::Torrinix.Common.Services.Catalog.Models.TariffPeriod(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Common.Services.Catalog.Models.TariffPeriod GetTariffPeriod(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
	{

		// Strict form; the value under propertyName is converted by the GetTariffPeriod method
		// group.
		return element.GetObject<global::Torrinix.Common.Services.Catalog.Models.TariffPeriod>(propertyName, global::Torrinix.Common.Services.Catalog.Models.TariffPeriodJsonSerializer.GetTariffPeriod);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Common.Services.Catalog.Models.TariffPeriod? TryGetTariffPeriod(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
	{

		// Nullable counterpart of the strict form above.
		return element.TryGetObject<global::Torrinix.Common.Services.Catalog.Models.TariffPeriod>(propertyName, global::Torrinix.Common.Services.Catalog.Models.TariffPeriodJsonSerializer.GetTariffPeriod);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<TariffPeriod> GetTariffPeriodArray(this global::System.Text.Json.JsonElement element)
	{

		// Overload for an element that is itself the array; the spread copies the helper's result
		// into a new read-only list.
		return [.. element.GetObjectArray<global::Torrinix.Common.Services.Catalog.Models.TariffPeriod>(global::Torrinix.Common.Services.Catalog.Models.TariffPeriodJsonSerializer.GetTariffPeriod)];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<TariffPeriod> GetTariffPeriodArray(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
	{
		// Same as above, but the array is taken from the property named propertyName.
		return [.. element.GetObjectArray<global::Torrinix.Common.Services.Catalog.Models.TariffPeriod>(propertyName, global::Torrinix.Common.Services.Catalog.Models.TariffPeriodJsonSerializer.GetTariffPeriod)];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<TariffPeriod>? TryGetTariffPeriodArray(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
	{
		// Returns the helper's nullable list without copying. TariffSeasonElement reads months
		// through this, and the result fits its IReadOnlyList<ITariffPeriod>? property because
		// IReadOnlyList is covariant and TariffPeriod implements ITariffPeriod.
		return element.TryGetObjectArray<global::Torrinix.Common.Services.Catalog.Models.TariffPeriod>(propertyName, global::Torrinix.Common.Services.Catalog.Models.TariffPeriodJsonSerializer.GetTariffPeriod);
	}

}
