using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

#pragma warning disable CS8604 // Suppress warning messages

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Json Serialization Tools (Responsible for serializing and de-serializing Json Elements/DOM)
/// </summary>
public static class UpdateUserProfileRequestMessageJsonSerializer
{
    /// <summary>
    /// Parses UpdateUserProfileRequestMessage from Json Element.
    /// </summary>
    /// <param name="element">The Json Element to deserialize</param>
    /// <returns>The deserialized UpdateUserProfileRequestMessage</returns>
    /// <exception cref="ArgumentException">element.ValueKind is not Json.ValueKind.Object</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserProfileRequestMessage GetUpdateUserProfileRequestMessage
        (this JsonElement element) =>
        new (element);  // Parse Json Object element into UpdateUserProfileRequestMessage object

    /// <summary>
    /// Gets the object associated with propertyName.
    /// </summary>
    /// <param name="element">JsonElement containing json object</param>
    /// <param name="propertyName">property containing the json object to deserialize</param>
    /// <returns>The deserialized UpdateUserProfileRequestMessage</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserProfileRequestMessage? GetUpdateUserProfileRequestMessage
        (this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetUpdateUserProfileRequestMessage);

    /// <summary>
    /// Tries to get the object associated with propertyName.
    /// </summary>
    /// <param name="element">JsonElement containing json object</param>
    /// <param name="propertyName">property containing the json object to deserialize</param>
    /// <returns>The deserialized UpdateUserProfileRequestMessage</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserProfileRequestMessage? TryGetUpdateUserProfileRequestMessage
        (this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetUpdateUserProfileRequestMessage);

    /// <summary>
    /// Gets an array of objects from the given JsonElement
    /// </summary>
    /// <param name="element">JsonElement containing json object</param>
    /// <returns>The deserialized UpdateUserProfileRequestMessage</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateUserProfileRequestMessage> GetUpdateUserProfileRequestMessageArray
        (this JsonElement element) =>
        element.GetObjectArray(GetUpdateUserProfileRequestMessage);

    /// <summary>
    /// Gets an array of objects from the given JsonElement
    /// </summary>
    /// <param name="element">JsonElement containing json object</param>
    /// <param name="propertyName">property containing the json array to deserialize</param>
    /// <returns>The deserialized list of UpdateUserProfileRequestMessage objects</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateUserProfileRequestMessage> GetUpdateUserProfileRequestMessageArray
        (this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetUpdateUserProfileRequestMessage);

    /// <summary>
    /// Tries to get an array of objects from the given JsonElement
    /// </summary>
    /// <param name="element">JsonElement containing json object</param>
    /// <param name="propertyName">property containing the json array to deserialize</param>
    /// <returns>The deserialized list of UpdateUserProfileRequestMessage objects</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateUserProfileRequestMessage>? TryGetUpdateUserProfileRequestMessageArray
        (this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetUpdateUserProfileRequestMessage);
}
