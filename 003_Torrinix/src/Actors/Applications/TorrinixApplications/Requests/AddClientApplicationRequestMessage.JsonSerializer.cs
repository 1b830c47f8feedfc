/*
 * Builds AddClientApplicationRequestMessage instances from System.Text.Json elements through
 * extension methods on JsonElement. These methods reach the message's internal JSON constructor.
 * The named-property and array overloads pass the single-element method to the Torrinix.Text.Json
 * helpers as the factory for each object.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Channels;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class AddClientApplicationRequestMessageJsonSerializer
{
    /// <summary>
    /// The element must be the request object itself; its "request" member is read by the
    /// constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationRequestMessage GetAddClientApplicationRequestMessage(this JsonElement element) => new AddClientApplicationRequestMessage(element);

    #region JsonElementExtensions
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationRequestMessage GetAddClientApplicationRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddClientApplicationRequestMessage);

    /// <summary>
    /// Nullable result, so callers must test for null before use.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationRequestMessage? TryGetAddClientApplicationRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddClientApplicationRequestMessage);

    /// <summary>
    /// Treats the element itself as the array and maps each item with the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddClientApplicationRequestMessage> GetAddClientApplicationRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetAddClientApplicationRequestMessage);

    /// <summary>
    /// Reads the array stored under propertyName and builds each item with the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddClientApplicationRequestMessage> GetAddClientApplicationRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddClientApplicationRequestMessage);

    /// <summary>
    /// The list itself may be null and must be checked before it is enumerated.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddClientApplicationRequestMessage>? TryGetAddClientApplicationRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddClientApplicationRequestMessage);
    #endregion
}
