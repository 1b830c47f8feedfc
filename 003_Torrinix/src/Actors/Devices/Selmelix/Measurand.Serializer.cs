using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// JSON serializers for  <see cref="Measurand"/>.
/// </summary>
public static class MeasurandJsonSerializer
{
    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="Measurand"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Measurand GetMeasurand(this JsonElement element) => element.GetStringEnum<Measurand>();
    
    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="Measurand"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Measurand GetMeasurand(this JsonElement element, string propertyName) => element.GetStringEnum<Measurand>(propertyName);

    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="Measurand"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Measurand? TryGetMeasurand(this JsonElement element, string propertyName) => element.TryGetStringEnum<Measurand>(propertyName);

    /// <summary>
    /// Deserializing a given UTF8 text as array of <see cref="Measurand"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Measurand> GetMeasurandArray(this JsonElement element) => element.GetStringEnumArray<Measurand>();

    /// <summary>
    /// Deserializing a given UTF8 text as array of <see cref="Measurand"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Measurand> GetMeasurandArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<Measurand>(propertyName);
    /// <summary>
    /// Deserializing a given UTF8 text as array of <see cref="Measurand"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Measurand>? TryGetMeasurandArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<Measurand>(propertyName);
}
