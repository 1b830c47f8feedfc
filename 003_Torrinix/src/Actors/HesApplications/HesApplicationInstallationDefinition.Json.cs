/*
 * Provides JsonElement extension methods that build HesApplicationInstallationDefinition objects.
 * The first overload calls the constructor that takes a JsonElement. The others reach that
 * overload through the shared GetObject, TryGetObject and array helpers, either on the element
 * itself or on its named property.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationInstallationDefinitionJsonSerializer
{
    /// <summary>
    /// The factory that the property and array overloads below pass as a method group.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationDefinition GetHesApplicationInstallationDefinition(this JsonElement element)
        => new HesApplicationInstallationDefinition(element);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationDefinition GetHesApplicationInstallationDefinition(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetHesApplicationInstallationDefinition);
    /// <summary>
    /// Unlike the Get overload above, this one goes through TryGetObject, which decides what
    /// happens when propertyName is missing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationDefinition TryGetHesApplicationInstallationDefinition(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetHesApplicationInstallationDefinition);

    /// <summary>
    /// Treats the element itself as the JSON array. The next overload first selects propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationDefinition> GetHesApplicationInstallationDefinitionArray(this JsonElement element)
        => element.GetObjectArray(GetHesApplicationInstallationDefinition);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationDefinition> GetHesApplicationInstallationDefinitionArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetHesApplicationInstallationDefinition);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationDefinition> TryGetHesApplicationInstallationDefinitionArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetHesApplicationInstallationDefinition);
}
