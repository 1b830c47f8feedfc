#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// Extension helpers that build a HesAppInstallationGetRequest from JSON. Construction goes through
/// the internal JSON constructor, which reads only "hesAppId" through TryGetGuid, so an object with
/// no such property still yields a request whose HesAppId is null rather than failing. The
/// single-element overload never returns null even though its signature is nullable; the nullable
/// type only matches the lambdas passed to the shared helpers. The property-name and array
/// overloads reuse that method through static lambdas, which capture no state and so avoid a fresh
/// delegate allocation on each call. Array results are typed with nullable items and may themselves
/// be null, so callers have to check both the list and each entry. The Try forms are intended for
/// properties that may not be present in the document.
/// </summary>
public static class HesAppInstallationGetRequestJsonSerializer
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HesAppInstallationGetRequest"/> class.
    /// </summary>
    /// <param name="element">A <see cref="JsonElement"/> containing the data for the hes application installation get request.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationGetRequest? GetHesAppInstallationGetRequest(this JsonElement element) => new HesAppInstallationGetRequest(element);

    /// <summary>Create a <see cref="HesAppInstallationGetRequest"/> from a <paramref name="propertyName"/> of an <see cref="JsonElement"/></summary>
    /// <param name="element">An <see cref="JsonElement"/> containing the data for the object.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A <see cref="HesAppInstallationGetRequest"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationGetRequest? GetHesAppInstallationGetRequest(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, static value => value.GetHesAppInstallationGetRequest());

    /// <summary>Try to create a <see cref="HesAppInstallationGetRequest"/> from a <paramref name="propertyName"/> of an <see cref="JsonElement"/></summary>
    /// <param name="element">An <see cref="JsonElement"/> containing the data for the object.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A <see cref="HesAppInstallationGetRequest"/> object or null if it doesn't exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationGetRequest? TryGetHesAppInstallationGetRequest(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, static value => value.GetHesAppInstallationGetRequest());

    /// <summary>
    /// Gets this element as
    /// </summary>
    /// <param name="element"> The <see cref="JsonElement"/>. </param>
    /// <returns> An array of <see cref="HesAppInstallationGetRequest"/> objects. </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationGetRequest?>? GetHesAppInstallationGetRequestArray(this JsonElement element) =>
        element.GetObjectArray(static value => value.GetHesAppInstallationGetRequest());

    /// <summary>
    /// Gets a array of <see cref="HesAppInstallationGetRequest"/> objects from within this <see cref="JsonElement"/> object.
    /// </summary>
    /// <param name="element">A <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The name of the element in this object that holds the array.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> of <see cref="HesAppInstallationGetRequest"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationGetRequest?>? GetHesAppInstallationGetRequestArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, static value => value.GetHesAppInstallationGetRequest());

    /// <summary>
    /// Tries to get a array of <see cref="HesAppInstallationGetRequest"/> objects from within this <see cref="JsonElement"/> object.
    /// </summary>
    /// <param name="element">A <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The name of the element in this object that holds the array.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> of <see cref="HesAppInstallationGetRequest"/> objects.</returns>
    /// <returns>A <see cref="IReadOnlyList{T}" /> of <see cref="HesAppInstallationGetRequest" /> objects or null if it doesn't exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationGetRequest?>? TryGetHesAppInstallationGetRequestArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, static value => value.GetHesAppInstallationGetRequest());
}
