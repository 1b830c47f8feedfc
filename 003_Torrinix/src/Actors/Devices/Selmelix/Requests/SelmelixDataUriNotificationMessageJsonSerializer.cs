using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Messaging;
using Torrinix.Text.Json;

using mem = System.Runtime.CompilerServices.MethodImplAttribute;
using opt = System.Runtime.CompilerServices.MethodImplOptions;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
///     Provides extension methods for serializing and deserializing <see cref="SelmelixDataUriNotificationMessage" /> message instances to and from JSON.
/// </summary>
public static class SelmelixDataUriNotificationMessageJsonSerializer
{
    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <returns>The deserialized <see cref="NotificationMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriNotificationMessage GetSelmelixDataUriNotificationMessage(this JsonElement element) => new(element);

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="NotificationMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriNotificationMessage GetSelmelixDataUriNotificationMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetSelmelixDataUriNotificationMessage);
    
    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="NotificationMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriNotificationMessage TryGetSelmelixDataUriNotificationMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetSelmelixDataUriNotificationMessage);

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <returns>The deserialized <see cref="NotificationMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static IReadOnlyList<SelmelixDataUriNotificationMessage> GetSelmelixDataUriNotificationMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetSelmelixDataUriNotificationMessage);
    
    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="NotificationMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static IReadOnlyList<SelmelixDataUriNotificationMessage> GetSelmelixDataUriNotificationMessageArray(this JsonElement element,
        string propertyName) => element.GetObjectArray(propertyName, GetSelmelixDataUriNotificationMessage);
    
    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from a JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="NotificationMessage" /> instance, or <c>null</c> if deserialization fails.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static IReadOnlyList<SelmelixDataUriNotificationMessage> TryGetSelmelixDataUriNotificationMessageArray(this JsonElement element,
        string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixDataUriNotificationMessage);
}
