namespace Torrinix.Actors.HesApplications;

using System.Text.Json;
using Torrinix.Text.Json;

/// <summary>
/// The JSON serializer for <see cref="HesApplicationEchoResponse"/>.
/// </summary>
public static class HesApplicationEchoResponseJsonSerializer
{
    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> value from <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <returns>Returns <see cref="HesApplicationEchoResponse"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HesApplicationEchoResponse GetHesApplicationEchoResponse(this JsonElement element)
        => new(element);

    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> value from <see cref="JsonElement"/> with given property name.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>Returns <see cref="HesApplicationEchoResponse"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HesApplicationEchoResponse GetHesApplicationEchoResponse(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static element => new HesApplicationEchoResponse(element));

    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> value from <see cref="JsonElement"/> with given property name.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>Returns <see cref="HesApplicationEchoResponse"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HesApplicationEchoResponse? TryGetHesApplicationEchoResponse(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static element => new HesApplicationEchoResponse(element));

    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> array value from <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationEchoResponse> GetHesApplicationEchoResponseArray(this JsonElement element)
        => element.GetObjectArray(static element => new HesApplicationEchoResponse(element))!;

    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> array value from <see cref="JsonElement"/> with given property name.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationEchoResponse> GetHesApplicationEchoResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static element => new HesApplicationEchoResponse(element))!;

    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> array value from <see cref="JsonElement"/> with given property name.
    /// </summary>
    /// <param name="element">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationEchoResponse>? TryGetHesApplicationEchoResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static element => new HesApplicationEchoResponse(element));
}
