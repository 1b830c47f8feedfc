namespace Torrinix.Actors.HesApplications;

using System.Text.Json;
using Torrinix.Text.Json;

/// <summary>
/// The JSON serializer for <see cref="SuspendedReason"/>.
/// </summary>
public static class SuspendedReasonJsonSerializer
{
    /// <summary>
    /// Gets <see cref="SuspendedReason"/> value from <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <returns>Returns <see cref="SuspendedReason"/> value.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SuspendedReason GetSuspendedReason(this JsonElement element)
        => element.GetStringEnum<SuspendedReason>();

    /// <summary>
    /// Gets <see cref="SuspendedReason"/> value from <see cref="JsonElement"/> with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <returns>Returns <see cref="SuspendedReason"/> value.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SuspendedReason GetSuspendedReason(this JsonElement element, string propertyName)
        => element.GetStringEnum<SuspendedReason>(propertyName);

    /// <summary>
    /// Tries to get <see cref="SuspendedReason"/> value from <see cref="JsonElement"/> with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <returns>Returns <see cref="SuspendedReason"/> if succeeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SuspendedReason? TryGetSuspendedReason(this JsonElement element, string propertyName)
        => element.TryGetStringEnum<SuspendedReason>(propertyName);

    /// <summary>
    /// Tries to get SuspendedReason array value from <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SuspendedReason> GetSuspendedReasonArray(this JsonElement element)
        => element.GetStringEnumArray<SuspendedReason>()!;

    /// <summary>
    /// Gets SuspendedReason array value from <see cref="JsonElement"/> with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SuspendedReason> GetSuspendedReasonArray(this JsonElement element, string propertyName)
        => element.GetStringEnumArray<SuspendedReason>(propertyName)!;

    /// <summary>
    /// Tries to get SuspendedReason array value from <see cref="JsonElement"/> with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SuspendedReason>? TryGetSuspendedReasonArray(this JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<SuspendedReason>(propertyName);
}
