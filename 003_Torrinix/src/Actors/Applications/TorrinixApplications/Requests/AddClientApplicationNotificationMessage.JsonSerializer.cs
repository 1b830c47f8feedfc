/*
 * Builds AddClientApplicationNotificationMessage instances from System.Text.Json elements through
 * extension methods on JsonElement. The message's JSON constructor is internal, so these methods
 * are the way to read it from outside its assembly. The named-property and array variants delegate
 * to the GetObject family of helpers from Torrinix.Text.Json, and pass the single-element method
 * as the factory.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Channels;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class AddClientApplicationNotificationMessageJsonSerializer
{
    /// <summary>
    /// No property lookup happens here, so the element must be the message object itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationNotificationMessage GetAddClientApplicationNotificationMessage(this JsonElement element) => new AddClientApplicationNotificationMessage(element);

    #region JsonElementExtensions
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationNotificationMessage GetAddClientApplicationNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddClientApplicationNotificationMessage);

    /// <summary>
    /// The nullable return means callers must test for null before using the message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationNotificationMessage? TryGetAddClientApplicationNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddClientApplicationNotificationMessage);

    /// <summary>
    /// Unlike the overload below, this one treats the element itself as the array and maps each
    /// item with the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddClientApplicationNotificationMessage> GetAddClientApplicationNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetAddClientApplicationNotificationMessage);

    /// <summary>
    /// Reads the array stored under propertyName and builds each item with the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddClientApplicationNotificationMessage> GetAddClientApplicationNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddClientApplicationNotificationMessage);

    /// <summary>
    /// The list itself may be null, so check it before enumerating.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddClientApplicationNotificationMessage>? TryGetAddClientApplicationNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddClientApplicationNotificationMessage);
    #endregion
}
