namespace Torrinix.Actors.HesApplications;

using System.Text.Json;
using Torrinix.Text.Json;

/// <summary>
/// The JSON serializer for <see cref="RateLimits"/>.
/// </summary>
public static class RateLimitsJsonSerializer
{
    /// <summary>
    /// Tries to get <see cref="RateLimits"/> value from <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <returns>Returns <see cref="RateLimits"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RateLimits GetRateLimits(this JsonElement element)
        => new(element);

    /// <summary>
    /// Tries to get <see cref="RateLimits"/> value from <see cref="JsonElement"/> with given property name.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>Returns <see cref="RateLimits"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RateLimits GetRateLimits(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static element => new RateLimits(element));

    /// <summary>
    /// Tries to get <see cref="RateLimits"/> value from <see cref="JsonElement"/> with given property name.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>Returns <see cref="RateLimits"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RateLimits? TryGetRateLimits(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static element => new RateLimits(element));

    /// <summary>
    /// Tries to get <see cref="RateLimits"/> array value from <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RateLimits> GetRateLimitsArray(this JsonElement element)
        => element.GetObjectArray(static element => new RateLimits(element))!;

    /// <summary>
    /// Tries to get <see cref="RateLimits"/> array value from <see cref="JsonElement"/> with given property name.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RateLimits> GetRateLimitsArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static element => new RateLimits(element))!;

    /// <summary>
    /// Tries to get <see cref="RateLimits"/> array value from <see cref="JsonElement"/> with given property name.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RateLimits>? TryGetRateLimitsArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static element => new RateLimits(element));
}
