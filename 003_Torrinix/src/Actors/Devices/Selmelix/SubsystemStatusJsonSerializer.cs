using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Defines extension methods for Json Serialization for the <see cref="SubsystemStatus"/> type.
/// </summary>
public static class SubsystemStatusJsonSerializer
{
    /// <summary>
    /// Gets a value of type <see cref="SubsystemStatus"/> from the given Json element.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.GetObject{T}(JsonElement)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SubsystemStatus GetSubsystemStatus(this JsonElement element) =>
        new(element);

    /// <summary>
    /// Gets a value of type <see cref="SubsystemStatus"/> from a container element with the given property name.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.GetObject{T}(JsonElement,string,Func{JsonElement,T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SubsystemStatus GetSubsystemStatus(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetSubsystemStatus);

    /// <summary>
    /// Attempts to get a value of type <see cref="SubsystemStatus"/> from a container element with the given property name. If the property is not found,
    /// <see langword="null"/> is returned.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.TryGetObject{T}(JsonElement,string,Func{JsonElement,T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SubsystemStatus? TryGetSubsystemStatus(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetSubsystemStatus);

    /// <summary>
    /// Attempts to get a list value of type <see cref="SubsystemStatus"/> from a container element with the given property name. If the property is not found,
    /// an empty list is returned.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.GetObjectArray{T}(JsonElement,string,Func{JsonElement,T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SubsystemStatus> GetSubsystemStatusArray(this JsonElement element) =>
        element.GetObjectArray(GetSubsystemStatus);

    /// <summary>
    /// Attempts to get a value of type <see cref="SubsystemStatus"/> from a container element with the given property name. If the property is not found,
    /// an empty array is returned.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.GetObjectArray{T}(JsonElement,string,Func{JsonElement,T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SubsystemStatus> GetSubsystemStatusArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetSubsystemStatus);

    /// <summary>
    /// Attempts to get an array of values of type <see cref="SubsystemStatus"/> from a container element with the given <paramref name="propertyName"/>.
    /// If the property is not found, an empty array is returned.
    /// </summary>
    /// <inheritdoc cref="JsonElementExtensions.TryGetObjectArray{T}(JsonElement,string,Func{JsonElement,T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SubsystemStatus> TryGetSubsystemStatusArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSubsystemStatus);
}
