/*
 * Extension methods that read SelmelixGetTransactionsRequestMessage values out of a JsonElement.
 * The overload without a property name calls the internal JSON constructor directly. Every other
 * method hands that overload as the converter delegate to the GetObject, TryGetObject,
 * GetObjectArray and TryGetObjectArray helpers, so all parsing ends in the same constructor.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

/// <summary>
/// Extension methods that build a SelmelixGetTransactionsRequestMessage from JSON through its internal
/// JSON constructor.
/// </summary>
public static class SelmelixGetTransactionsRequestMessageJsonSerializer
{
    #region methods
    /// <summary>
    /// The element passed here must be the message object itself, because the constructor reads its
    /// "request" property directly from it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetTransactionsRequestMessage GetSelmelixGetTransactionsRequestMessage(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetTransactionsRequestMessage GetSelmelixGetTransactionsRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixGetTransactionsRequestMessage);

    /// <summary>
    /// This differs from the named Get overload only in calling TryGetObject; how a missing
    /// property is handled depends on that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetTransactionsRequestMessage TryGetSelmelixGetTransactionsRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixGetTransactionsRequestMessage);

    /// <summary>
    /// No property name is passed, so the helper works on element itself rather than on a named
    /// child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetTransactionsRequestMessage> GetSelmelixGetTransactionsRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetSelmelixGetTransactionsRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetTransactionsRequestMessage> GetSelmelixGetTransactionsRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixGetTransactionsRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetTransactionsRequestMessage> TryGetSelmelixGetTransactionsRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixGetTransactionsRequestMessage);
    #endregion methods
}
