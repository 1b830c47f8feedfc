/*
 * Adds JsonElement extension methods that turn JSON into SupportCompanyDefinition records. There
 * are forms for the element itself, for a named property and for an array, and the Try forms
 * return nullable types. Every form bottoms out in the single-element method, which calls the
 * record's JSON constructor. The property and array forms pass that method as the factory to the
 * shared GetObject, TryGetObject and GetObjectArray helpers.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Actors.Companies.Support;

public static class SupportCompanyDefinitionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDefinition GetSupportCompanyDefinition(this JsonElement element) => new SupportCompanyDefinition(element);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDefinition GetSupportCompanyDefinition(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetSupportCompanyDefinition);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDefinition? TryGetSupportCompanyDefinition(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetSupportCompanyDefinition);


    /// <summary>
    /// Without a property name, the element itself is read as the array; the named overload looks
    /// inside a property instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDefinition> GetSupportCompanyDefinitionArray(this JsonElement element) =>
        element.GetObjectArray(GetSupportCompanyDefinition);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDefinition> GetSupportCompanyDefinitionArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetSupportCompanyDefinition);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDefinition>? TryGetSupportCompanyDefinitionArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSupportCompanyDefinition);


}
