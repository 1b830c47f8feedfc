using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Sites.Weather;

/// <summary>
/// Provides extension methods for deserializing SolarObservation objects from System.Text.Json.JsonElement instances.
/// </summary>
/// <remarks>The methods in this class enable convenient retrieval of SolarObservation data, either from a
/// JsonElement representing a single observation or from a property within a JSON object. These helpers simplify working
/// with APIs or data sources that return SolarObservation data encoded as JSON. The class is static and all methods
/// are marked for aggressive inlining. Use these extension methods to streamline the process of
/// parsing SolarObservation values from JSON input.</remarks>
public static class SolarObservationJsonSerializer
{
    /// <summary>
    /// Retrieves a SolarObservation from the root element of the JSON object.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <returns>The SolarObservation read from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarObservation GetSolarObservation(this JsonElement element)
        => new(element);

    /// <summary>
    /// Retrieves a SolarObservation that represents the specified property name within the JSON object
    /// represented by this element.
    /// </summary>
    /// <remarks>This method is typically used when deserializing JSON data that contains SolarObservation
    /// values.</remarks>
    /// <param name="element">A JsonElement that represents a SolarObservation</param>
    /// <param name="propertyName">The name of the property that has an SolarObservation as the value</param>
    /// <returns>
    /// The SolarObservation value from the undelying JsonElement
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarObservation GetSolarObservation(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetSolarObservation);

    /// <summary>
    /// Attempts to retrieve an SolarObservation value for the specified property name from the underlying JSON object.
    /// </summary>
    /// <remarks>This method is useful for safely accessing observations from JSON data when the property
    /// may be missing. It is typically used when processing dynamic or loosely
    /// structured JSON, such as data received from web APIs.</remarks>
    /// <param name="element">A JsonElement that represents a SolarObservation</param>
    /// <param name="propertyName">The name of the property that has an SolarObservation as the value</param>
    /// <returns>
    /// A SolarObservation value parsed from the JSON object if the property exists; otherwise, null.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarObservation? TryGetSolarObservation(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSolarObservation);

    /// <summary>
    /// Gets the SolarObservation array represented by the current JSON element.
    /// </summary>
    /// <remarks>This method is useful for scenarios where an SolarObservation array is embedded as a value
    /// within a larger JSON document. The returned list reflects the values present at the time of access; subsequent
    /// changes to the underlying JSON data are not reflected in the list.</remarks>
    /// <param name="element">A JsonElement that represents an SolarObservation array</param>
    /// <returns>
    /// A list of SolarObservation objects read from the current JSON element.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarObservation> GetSolarObservationArray(this JsonElement element)
        => element.GetObjectArray(GetSolarObservation);
    /// <summary>
    /// Retrieves an array of SolarObservation objects that correspond to the specified property name from
    /// the current JSON element.
    /// </summary>
    /// <remarks>This method is typically used when processing JSON structures where arrays of
    /// SolarObservation objects are present.</remarks>
    /// <param name="element">A JsonElement that represents an SolarObservation array</param>
    /// <param name="propertyName">The name of the property that has an SolarObservation array</param>
    /// <returns>An IReadOnlyList of SolarObservation instances that contains the SolarObservation array</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarObservation> GetSolarObservationArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSolarObservation);

    /// <summary>
    /// Attempts to retrieve the array of SolarObservation from the specified JSON element and property name.
    /// </summary>
    /// <remarks>Use this method to safely extract SolarObservation data from dynamic JSON structures,
    /// especially when working with possibly inconsistent or incomplete data from web APIs.</remarks>
    /// <param name="element">The JSON element that potentially contains the Array property.</param>
    /// <param name="propertyName">The name of the property that has an SolarObservation array value.</param>
    /// <returns>An IReadOnlyList of SolarObservation instances if the specified property exists and contains a valid SolarObservation
    /// array value; otherwise, null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarObservation>? TryGetSolarObservationArray
        (this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSolarObservation);
}
