using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

/// <summary>
/// Marshall a JsonElement to a CreateSigningAuthorityForPrincipalResponse POCO
/// </summary>
public static class CreateSigningAuthorityForPrincipalResponseJsonSerializer
{
    /// <summary>
    /// Gets the CreateSigningAuthorityForPrincipalResponse instance represented by the current JSON object
    /// </summary>
    /// <param name="element">The JsonElement ready to be deserialized into the CreateSigningAuthorityForPrincipalResponse instance</param>
    /// <returns>A CreateSigningAuthorityForPrincipalResponse instance</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalResponse GetCreateSigningAuthorityForPrincipalResponse(this JsonElement element) => new CreateSigningAuthorityForPrincipalResponse(element);

    /// <summary>
    /// Gets the CreateSigningAuthorityForPrincipalResponse instance represented by the JSON encoded property
    /// </summary>
    /// <param name="element">The JsonElement containing the encoded property</param>
    /// <param name="propertyName">The name of the encoded property</param>
    /// <returns>A CreateSigningAuthorityForPrincipalResponse instance</returns>
    /// <exception cref="InvalidOperationException">The encoded property was missing</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalResponse GetCreateSigningAuthorityForPrincipalResponse(this JsonElement element, string propertyName) => JsonElementExtensions.GetObject(element, propertyName, ((Func<JsonElement, CreateSigningAuthorityForPrincipalResponse>)GetCreateSigningAuthorityForPrincipalResponse));

    /// <summary>
    /// Tries to get the CreateSigningAuthorityForPrincipalResponse JSON encoded property from the JSON object
    /// </summary>
    /// <param name="element">The JsonElement containing the encoded property</param>
    /// <param name="propertyName">The name of the encoded property</param>
    /// <returns>
    ///     <para>If the property doesn't exist, returns Nothing</para>
    ///     <para>If the property exists, but has a null value, returns Nothing</para>
    ///     <para>otherwise returns the Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponse represented by the JSON encoded property.</para>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalResponse TryGetCreateSigningAuthorityForPrincipalResponse(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, ((Func<JsonElement, CreateSigningAuthorityForPrincipalResponse>)GetCreateSigningAuthorityForPrincipalResponse));

    /// <summary>
    /// Gets an array of CreateSigningAuthorityForPrincipalResponse instances from a JsonElement representing a JSON array
    /// </summary>
    /// <param name="element">The JsonElement ready to be deserialized into the an array of CreateSigningAuthorityForPrincipalResponse</param>
    /// <returns>A System.Collections.Generic.IReadOnlyList<CreateSigningAuthorityForPrincipalResponse> of CreateSigningAuthorityForPrincipalResponse instances</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateSigningAuthorityForPrincipalResponse> GetCreateSigningAuthorityForPrincipalResponseArray(this JsonElement element) => (IReadOnlyList<CreateSigningAuthorityForPrincipalResponse>)element.GetObjectArray(((Func<JsonElement, CreateSigningAuthorityForPrincipalResponse>)GetCreateSigningAuthorityForPrincipalResponse));

    /// <summary>
    /// Gets an array of CreateSigningAuthorityForPrincipalResponse instances from the JSON encoded object property
    /// </summary>
    /// <param name="element">The JsonElement containing the encoded object property</param>
    /// <param name="propertyName">The name of the encoded property</param>
    /// <returns>An System.Collections.Generic.IReadOnlyList<CreateSigningAuthorityForPrincipalResponse> containing the deserialized Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponse instances</returns>
    /// <exception cref="InvalidOperationException">The property was not in the expected encoding format.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateSigningAuthorityForPrincipalResponse> GetCreateSigningAuthorityForPrincipalResponseArray(this JsonElement element, string propertyName) => (IReadOnlyList<CreateSigningAuthorityForPrincipalResponse>)element.GetObjectArray(propertyName, ((Func<JsonElement, CreateSigningAuthorityForPrincipalResponse>)GetCreateSigningAuthorityForPrincipalResponse));

    /// <summary>
    /// Gets an array of CreateSigningAuthorityForPrincipalResponse instances from the JSON encoded object property
    /// </summary>
    /// <param name="element">The JsonElement containing the encoded object property</param>
    /// <param name="propertyName">The name of the encoded property</param>
    /// <returns>
    ///     <para>If the property is not present, returns an empty</para>
    ///     <para>If the property is present, but has a 'null' value, returns an empty</para>
    ///     <para>otherwise returns a System.Collections.Generic.IReadOnlyList containing the deserialized Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponse instances</para>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateSigningAuthorityForPrincipalResponse> TryGetCreateSigningAuthorityForPrincipalResponseArray(this JsonElement element, string propertyName) => (IReadOnlyList<CreateSigningAuthorityForPrincipalResponse>)element.TryGetObjectArray(propertyName, ((Func<JsonElement, CreateSigningAuthorityForPrincipalResponse>)GetCreateSigningAuthorityForPrincipalResponse));
}
