using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Defines extension methods for Primitive Json Serialization for the <see cref="EventSeverityType"/> values.
/// </summary>
public static class EventSeverityTypeJsonSerializer
{
    /// <summary>
    /// Gets a value of type <see cref="EventSeverityType"/> from the given Json element.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.GetStringEnum{T}(JsonElement)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventSeverityType GetEventSeverityType(this JsonElement element) =>
        element.GetStringEnum<EventSeverityType>();

    /// <summary>
    /// Gets a value of type <see cref="EventSeverityType"/> from a container element with the given property name.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.GetStringEnum{T}(JsonElement,string)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventSeverityType GetEventSeverityType(this JsonElement element, string propertyName) =>
        element.GetStringEnum<EventSeverityType>(propertyName);

    /// <summary>
    /// Attempts to get a value of type <see cref="EventSeverityType"/> from a container element with the given property name. If the property is not found,
    /// <see langword="null"/> is returned.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.TryGetStringEnum{T}(JsonElement,string)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventSeverityType? TryGetEventSeverityType(this JsonElement element, string propertyName) =>
        element.TryGetStringEnum<EventSeverityType>(propertyName);

    /// <summary>
    /// Attempts to get a list value of type <see cref="EventSeverityType"/> from a container element with the given property name. If the property is not found,
    /// an empty list is returned.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.GetStringEnumArray{T}(JsonElement)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventSeverityType> GetEventSeverityTypeArray(this JsonElement element) =>
        element.GetStringEnumArray<EventSeverityType>();

    /// <summary>
    /// Attempts to get a list value of type <see cref="EventSeverityType"/> from a container element with the given property name. If the property is not found,
    /// an empty list is returned.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.GetStringEnumArray{T}(JsonElement,string)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventSeverityType> GetEventSeverityTypeArray(this JsonElement element, string propertyName) =>
        element.GetStringEnumArray<EventSeverityType>(propertyName);

    /// <summary>
    /// Attempts to get an array of values of type <see cref="EventSeverityType"/> from a container element with the given <paramref name="propertyName"/>.
    /// If the property is not found, an empty array is returned.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.TryGetStringEnumArray{T}(JsonElement,string)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventSeverityType> TryGetEventSeverityTypeArray(this JsonElement element, string propertyName) =>
        element.TryGetStringEnumArray<EventSeverityType>(propertyName);
}
