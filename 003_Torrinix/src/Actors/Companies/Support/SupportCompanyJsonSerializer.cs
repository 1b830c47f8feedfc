/*
 * Adds JsonElement extension methods that build SupportCompany objects from JSON. The method for
 * the element itself calls the SupportCompany JSON constructor. The named-property, Try and array
 * forms pass that method as the factory to the shared object and array helpers.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Actors.Companies.Support;

public static class SupportCompanyJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompany GetSupportCompany(this JsonElement element) => new SupportCompany(element);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompany GetSupportCompany(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetSupportCompany);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompany? TryGetSupportCompany(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetSupportCompany);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompany> GetSupportCompanyArray(this JsonElement element) =>
        element.GetObjectArray(GetSupportCompany);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompany> GetSupportCompanyArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetSupportCompany);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompany>? TryGetSupportCompanyArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSupportCompany);


	/// <summary>
	/// This method is internal, so SupportCompanyController can be built straight from JSON inside
	/// the assembly without joining the public reader set. It calls the controller's own
	/// constructor rather than the SupportCompany one.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal static SupportCompanyController GetSupportCompanyController(this JsonElement element) =>
		new SupportCompanyController(element);

}
