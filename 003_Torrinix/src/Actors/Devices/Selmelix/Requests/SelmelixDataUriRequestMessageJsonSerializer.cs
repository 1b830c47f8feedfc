using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Messaging;
using Torrinix.Text.Json;

using mem = System.Runtime.CompilerServices.MethodImplAttribute;
using opt = System.Runtime.CompilerServices.MethodImplOptions;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
///     Provides extension methods for serializing and deserializing <see cref="SelmelixDataUriRequestMessage" /> message instances to and from JSON.
/// </summary>
public static class SelmelixDataUriRequestMessageJsonSerializer
{
    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <returns>The deserialized <see cref="RequestMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriRequestMessage GetSelmelixDataUriRequestMessage(this JsonElement element) => new(element);

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="RequestMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriRequestMessage GetSelmelixDataUriRequestMessage(this JsonElement element, string propertyName) =>
        element.GetObject<SelmelixDataUriRequestMessage>(propertyName, GetSelmelixDataUriRequestMessage);
    
    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="RequestMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriRequestMessage TryGetSelmelixDataUriRequestMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject<SelmelixDataUriRequestMessage>(propertyName, GetSelmelixDataUriRequestMessage);

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <returns>The deserialized <see cref="RequestMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static IReadOnlyList<SelmelixDataUriRequestMessage> GetSelmelixDataUriRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetSelmelixDataUriRequestMessage);
    
    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="RequestMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static IReadOnlyList<SelmelixDataUriRequestMessage> GetSelmelixDataUriRequestMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetSelmelixDataUriRequestMessage);
    
    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="RequestMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static IReadOnlyList<SelmelixDataUriRequestMessage> TryGetSelmelixDataUriRequestMessageArray(this JsonElement element,
        string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixDataUriRequestMessage);
}
