/*
 * Extension methods that turn System.Text.Json elements into ConfigurationDefinition records.
 * Single values come from the element itself, from a required property or from an optional
 * property. Lists follow the same three forms. The element-level overload calls the internal JSON
 * constructor, and every other overload passes that overload as the per-object parser to the
 * generic object and array helpers.
 */
using Torrinix.Text.Json;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Actors.Configuration;

public static class ConfigurationDefinitionJsonSerializer
{
    #region Singles
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationDefinition GetConfigurationDefinition(this JsonElement element)
    {
        // The element must itself be the definition object; the constructor reads "applications"
        // and "components" from it.
        return new ConfigurationDefinition(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationDefinition GetConfigurationDefinition(this JsonElement element, string propertyName)
    {
        // The method group is handed to the generic helper, which applies it to the property's
        // value.
        return element.GetObject(propertyName, GetConfigurationDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurationDefinition? TryGetConfigurationDefinition(this JsonElement element, string propertyName)
    {
        // Nullable result lets callers treat a missing definition as absent rather than as an
        // error.
        return element.TryGetObject(propertyName, GetConfigurationDefinition);
    }
    #endregion

    #region Arrays
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurationDefinition> GetConfigurationDefinitionArray(this JsonElement element)
    {
        // Each array item is parsed by the element-level overload.
        return element.GetObjectArray(GetConfigurationDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurationDefinition> GetConfigurationDefinitionArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetConfigurationDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurationDefinition>? TryGetConfigurationDefinitionArray(this JsonElement element, string propertyName)
    {
        // Optional list form, returning null-capable results like the single TryGet overload.
        return element.TryGetObjectArray(propertyName, GetConfigurationDefinition);
    }
    #endregion
}
