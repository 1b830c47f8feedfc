using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// Provides methods to get <see cref="LoadForecastAppConfigurationDefinition">LoadForecastAppConfigurationDefinition(s)</see> from a <see cref="JsonElement"/>.
/// </summary>
public static class LoadForecastAppConfigurationDefinitionJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="LoadForecastAppConfigurationDefinition"/> from the provided <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <returns>The <see cref="LoadForecastAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LoadForecastAppConfigurationDefinition GetLoadForecastAppConfigurationDefinition(this JsonElement element)
    {
        // This always builds a LoadForecastAppConfigurationDefinition and does not check the
        // "type" property. Any object shape is accepted.
        return new LoadForecastAppConfigurationDefinition(element);
    }

    /// <summary>
    /// Gets a <see cref="LoadForecastAppConfigurationDefinition"/> from the provided element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the property.</param>
    /// <param name="propertyName">The name of the property to get.</param>
    /// <returns>The <see cref="LoadForecastAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LoadForecastAppConfigurationDefinition GetLoadForecastAppConfigurationDefinition(this JsonElement element, string propertyName)
    {
        // GetLoadForecastAppConfigurationDefinition is passed as the reader delegate and binds to
        // the single-argument overload.
        return element.GetObject(propertyName, GetLoadForecastAppConfigurationDefinition);
    }

    /// <summary>
    /// Tries to get a <see cref="LoadForecastAppConfigurationDefinition"/> from the provided element's property. 
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the property.</param>
    /// <param name="propertyName">The name of the property to get.</param>
    /// <returns>
    /// Either the <see cref="LoadForecastAppConfigurationDefinition"/>, or <see langword="null"/> when the property is not found
    /// or it is equal to <see langword="null"/>.    
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LoadForecastAppConfigurationDefinition? TryGetLoadForecastAppConfigurationDefinition(this JsonElement element, string propertyName)
    {
        // A missing property or a JSON null both give null, as documented.
        return element.TryGetObject(propertyName, GetLoadForecastAppConfigurationDefinition);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="LoadForecastAppConfigurationDefinition"/> from the provided element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <returns>The read-only list of <see cref="LoadForecastAppConfigurationDefinition"/>.</returns>
    /// <remarks>
    /// Note that the array has to contain only objects of type <see cref="LoadForecastAppConfigurationDefinition" /> for this method to be used.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LoadForecastAppConfigurationDefinition> GetLoadForecastAppConfigurationDefinitionArray(this JsonElement element)
    {
        // The reader does not check item types, so a different kind of definition in the array
        // would still be read as a load forecast definition.
        return element.GetObjectArray(GetLoadForecastAppConfigurationDefinition);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="LoadForecastAppConfigurationDefinition"/> from the provided element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the property to get.</param>
    /// <returns>The read-only list of <see cref="LoadForecastAppConfigurationDefinition"/>.</returns>
    /// <remarks>
    /// Note that the array has to contain only objects of type <see cref="LoadForecastAppConfigurationDefinition" /> for this method to be used.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LoadForecastAppConfigurationDefinition> GetLoadForecastAppConfigurationDefinitionArray(this JsonElement element, string propertyName)
    {
        // This reads the named property as an array and builds each item with the single-argument
        // reader.
        return element.GetObjectArray(propertyName, GetLoadForecastAppConfigurationDefinition);
    }

    /// <summary>
    /// Tries to get a read-only list of <see cref="LoadForecastAppConfigurationDefinition"/> from the provided element's property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the property to get.</param>
    /// <returns>
    /// Either the read-only list of <see cref="LoadForecastAppConfigurationDefinition"/>, or <see langword="null"/> when the
    /// property is not found or it is equal to <see langword="null"/>.    
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LoadForecastAppConfigurationDefinition>? TryGetLoadForecastAppConfigurationDefinitionArray(this JsonElement element, string propertyName)
    {
        // A missing property or a JSON null gives null rather than an empty list.
        return element.TryGetObjectArray(propertyName, GetLoadForecastAppConfigurationDefinition);
    }
}
