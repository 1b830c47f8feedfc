/*
 * Reads HesApplicationInstallation objects out of System.Text.Json elements, as the JSON
 * counterpart of the XML readers. The single-element overload calls the JsonElement constructor.
 * The property and array overloads hand that overload to a Torrinix.Text.Json helper as the
 * per-item factory, so all parsing ends in that constructor.
 */
namespace Torrinix.Actors.HesApplications
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Text.Json;
	using Torrinix.Text.Json;

	public static class HesApplicationInstallationJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallation GetHesApplicationInstallation(this JsonElement element) => new HesApplicationInstallation(element);

		/// <summary>
		/// The property lookup goes to GetObject, and the value is built with the element overload
		/// above.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallation GetHesApplicationInstallation(this JsonElement element, string propertyName) => element.GetObject<HesApplicationInstallation>(propertyName, GetHesApplicationInstallation);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallation? TryGetHesApplicationInstallation(this JsonElement element, string propertyName) => element.TryGetObject<HesApplicationInstallation>(propertyName, GetHesApplicationInstallation);

		/// <summary>
		/// No property name is taken, so the helper works on the given element itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationInstallation> GetHesApplicationInstallationArray(this JsonElement element)
			=> element.GetObjectArray<HesApplicationInstallation>(GetHesApplicationInstallation);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationInstallation> GetHesApplicationInstallationArray(this JsonElement element, string propertyName) => element.GetObjectArray<HesApplicationInstallation>(propertyName, GetHesApplicationInstallation);

		/// <summary>
		/// This is the Try variant, with a nullable list result.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationInstallation>? TryGetHesApplicationInstallationArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<HesApplicationInstallation>(propertyName, GetHesApplicationInstallation);

		/// <summary>
		/// Because it is internal, only this assembly can build a controller straight from a
		/// JsonElement.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal static HesApplicationInstallationController GetHesApplicationInstallationController(this JsonElement element) => new HesApplicationInstallationController(element);
	}
}
