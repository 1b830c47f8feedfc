using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

/// <summary>
/// Marshall a JsonElement to a AllocateSigningAuthorityResponseMessage POCO
/// </summary>
public static class AllocateSigningAuthorityResponseMessageJsonSerializer
{
    /// <summary>
    /// Gets the AllocateSigningAuthorityResponseMessage instance represented by the current JSON object
    /// </summary>
    /// <param name="element">The JsonElement ready to be deserialized into the AllocateSigningAuthorityResponseMessage instance</param>
    /// <returns>A AllocateSigningAuthorityResponseMessage instance</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityResponseMessage GetAllocateSigningAuthorityResponseMessage(this JsonElement element) => new AllocateSigningAuthorityResponseMessage(element);

    /// <summary>
    /// Gets the AllocateSigningAuthorityResponseMessage instance represented by the JSON encoded property
    /// </summary>
    /// <param name="element">The JsonElement containing the encoded property</param>
    /// <param name="propertyName">The name of the encoded property</param>
    /// <returns>A AllocateSigningAuthorityResponseMessage instance</returns>
    /// <exception cref="InvalidOperationException">The encoded property was missing</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityResponseMessage GetAllocateSigningAuthorityResponseMessage(this JsonElement element, string propertyName) => JsonElementExtensions.GetObject(element, propertyName, ((Func<JsonElement, AllocateSigningAuthorityResponseMessage>)GetAllocateSigningAuthorityResponseMessage));

    /// <summary>
    /// Tries to get the AllocateSigningAuthorityResponseMessage JSON encoded property from the JSON object
    /// </summary>
    /// <param name="element">The JsonElement containing the encoded property</param>
    /// <param name="propertyName">The name of the encoded property</param>
    /// <returns>
    ///     <para>If the property doesn't exist, returns Nothing</para>
    ///     <para>If the property exists, but has a null value, returns Nothing</para>
    ///     <para>otherwise returns the Torrinix.Actors.Applications.TorrinixApplications.Responses.AllocateSigningAuthorityResponseMessage represented by the JSON encoded property.</para>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityResponseMessage TryGetAllocateSigningAuthorityResponseMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, ((Func<JsonElement, AllocateSigningAuthorityResponseMessage>)GetAllocateSigningAuthorityResponseMessage));

    /// <summary>
    /// Gets an array of AllocateSigningAuthorityResponseMessage instances from a JsonElement representing a JSON array
    /// </summary>
    /// <param name="element">The JsonElement ready to be deserialized into the an array of AllocateSigningAuthorityResponseMessage</param>
    /// <returns>A System.Collections.Generic.IReadOnlyList<AllocateSigningAuthorityResponseMessage> of AllocateSigningAuthorityResponseMessage instances</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityResponseMessage> GetAllocateSigningAuthorityResponseMessageArray(this JsonElement element) => (IReadOnlyList<AllocateSigningAuthorityResponseMessage>)element.GetObjectArray(((Func<JsonElement, AllocateSigningAuthorityResponseMessage>)GetAllocateSigningAuthorityResponseMessage));

    /// <summary>
    /// Gets an array of AllocateSigningAuthorityResponseMessage instances from the JSON encoded object property
    /// </summary>
    /// <param name="element">The JsonElement containing the encoded object property</param>
    /// <param name="propertyName">The name of the encoded property</param>
    /// <returns>An System.Collections.Generic.IReadOnlyList<AllocateSigningAuthorityResponseMessage> containing the deserialized Torrinix.Actors.Applications.TorrinixApplications.Responses.AllocateSigningAuthorityResponseMessage instances</returns>
    /// <exception cref="InvalidOperationException">The property was not in the expected encoding format.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityResponseMessage> GetAllocateSigningAuthorityResponseMessageArray(this JsonElement element, string propertyName) => (IReadOnlyList<AllocateSigningAuthorityResponseMessage>)element.GetObjectArray(propertyName, ((Func<JsonElement, AllocateSigningAuthorityResponseMessage>)GetAllocateSigningAuthorityResponseMessage));

    /// <summary>
    /// Gets an array of AllocateSigningAuthorityResponseMessage instances from the JSON encoded object property
    /// </summary>
    /// <param name="element">The JsonElement containing the encoded object property</param>
    /// <param name="propertyName">The name of the encoded property</param>
    /// <returns>
    ///     <para>If the property is not present, returns an empty</para>
    ///     <para>If the property is present, but has a 'null' value, returns an empty</para>
    ///     <para>otherwise returns a System.Collections.Generic.IReadOnlyList containing the deserialized Torrinix.Actors.Applications.TorrinixApplications.Responses.AllocateSigningAuthorityResponseMessage instances</para>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityResponseMessage> TryGetAllocateSigningAuthorityResponseMessageArray(this JsonElement element, string propertyName) => (IReadOnlyList<AllocateSigningAuthorityResponseMessage>)element.TryGetObjectArray(propertyName, ((Func<JsonElement, AllocateSigningAuthorityResponseMessage>)GetAllocateSigningAuthorityResponseMessage));
}
