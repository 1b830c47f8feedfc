/*
 * Adds JsonElement extension methods that turn JSON into TariffManagementDefinition values. They
 * read either one object or an array, each in a required or an optional form. Every variant ends
 * in the same element constructor, which is passed as the allocator to the shared JSON helpers.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs;

public static class TariffManagementDefinitionJsonSerializer
{
    /// <summary>
    /// Decodes the element itself as a definition, without any property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffManagementDefinition GetTariffManagementDefinition(this JsonElement element)
        => new TariffManagementDefinition(element);
  
    /// <summary>
    /// Reads the object stored under propertyName. The Try form below differs only in calling
    /// TryGetObject, and its result is typed nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffManagementDefinition GetTariffManagementDefinition(this JsonElement element, string propertyName)
        => element.GetObject<TariffManagementDefinition>(propertyName, GetTariffManagementDefinition);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffManagementDefinition? TryGetTariffManagementDefinition(this JsonElement element, string propertyName)
        => element.TryGetObject<TariffManagementDefinition>(propertyName, GetTariffManagementDefinition);

    /// <summary>
    /// Reads the element itself as an array, passing the single-object overload as the per-item
    /// allocator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffManagementDefinition> GetTariffManagementDefinitionArray(this JsonElement element)
       => element.GetObjectArray<TariffManagementDefinition>(GetTariffManagementDefinition);

    /// <summary>
    /// Same as above, but for the array stored under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffManagementDefinition> GetTariffManagementDefinitionArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<TariffManagementDefinition>(propertyName, GetTariffManagementDefinition);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffManagementDefinition>? TryGetTariffManagementDefinitionArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<TariffManagementDefinition>(propertyName, GetTariffManagementDefinition);

}
