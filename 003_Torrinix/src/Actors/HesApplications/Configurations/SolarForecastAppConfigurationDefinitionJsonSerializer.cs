using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// Provides methods to get <see cref="SolarForecastAppConfigurationDefinition">SolarForecastAppConfigurationDefinition(s)</see> from a <see cref="JsonElement"/>.
/// </summary>
public static class SolarForecastAppConfigurationDefinitionJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="SolarForecastAppConfigurationDefinition"/> from the provided <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <returns>The <see cref="SolarForecastAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastAppConfigurationDefinition GetSolarForecastAppConfigurationDefinition(this JsonElement element)
    {
        // This always builds a SolarForecastAppConfigurationDefinition and does not check the
        // "type" property. Any object shape is accepted.
        return new SolarForecastAppConfigurationDefinition(element);
    }

    /// <summary>
    /// Gets a <see cref="SolarForecastAppConfigurationDefinition"/> from the provided element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the property.</param>
    /// <param name="propertyName">The name of the property to get.</param>
    /// <returns>The <see cref="SolarForecastAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastAppConfigurationDefinition GetSolarForecastAppConfigurationDefinition(this JsonElement element, string propertyName)
    {
        // GetSolarForecastAppConfigurationDefinition is passed as the reader delegate and binds to
        // the single-argument overload.
        return element.GetObject(propertyName, GetSolarForecastAppConfigurationDefinition);
    }

    /// <summary>
    /// Tries to get a <see cref="SolarForecastAppConfigurationDefinition"/> from the provided element's property. 
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the property.</param>
    /// <param name="propertyName">The name of the property to get.</param>
    /// <returns>
    /// Either the <see cref="SolarForecastAppConfigurationDefinition"/>, or <see langword="null"/> when the property is not found
    /// or it is equal to <see langword="null"/>.    
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastAppConfigurationDefinition? TryGetSolarForecastAppConfigurationDefinition(this JsonElement element, string propertyName)
    {
        // A missing property or a JSON null both give null, as documented.
        return element.TryGetObject(propertyName, GetSolarForecastAppConfigurationDefinition);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="SolarForecastAppConfigurationDefinition"/> from the provided element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <returns>The read-only list of <see cref="SolarForecastAppConfigurationDefinition"/>.</returns>
    /// <remarks>
    /// Note that the array has to contain only objects of type <see cref="SolarForecastAppConfigurationDefinition" /> for this method to be used.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastAppConfigurationDefinition> GetSolarForecastAppConfigurationDefinitionArray(this JsonElement element)
    {
        // The reader does not check item types, so a different kind of definition in the array
        // would still be read as a solar forecast definition.
        return element.GetObjectArray(GetSolarForecastAppConfigurationDefinition);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="SolarForecastAppConfigurationDefinition"/> from the provided element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the property to get.</param>
    /// <returns>The read-only list of <see cref="SolarForecastAppConfigurationDefinition"/>.</returns>
    /// <remarks>
    /// Note that the array has to contain only objects of type <see cref="SolarForecastAppConfigurationDefinition" /> for this method to be used.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastAppConfigurationDefinition> GetSolarForecastAppConfigurationDefinitionArray(this JsonElement element, string propertyName)
    {
        // This reads the named property as an array and builds each item with the single-argument
        // reader.
        return element.GetObjectArray(propertyName, GetSolarForecastAppConfigurationDefinition);
    }

    /// <summary>
    /// Tries to get a read-only list of <see cref="SolarForecastAppConfigurationDefinition"/> from the provided element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the property to get.</param>
    /// <returns>
    /// Either the read-only list of <see cref="SolarForecastAppConfigurationDefinition"/>, or <see langword="null"/> when the
    /// property is not found or it is equal to <see langword="null"/>.    
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastAppConfigurationDefinition>? TryGetSolarForecastAppConfigurationDefinitionArray(this JsonElement element, string propertyName)
    {
        // A missing property or a JSON null gives null rather than an empty list.
        return element.TryGetObjectArray(propertyName, GetSolarForecastAppConfigurationDefinition);
    }
}
