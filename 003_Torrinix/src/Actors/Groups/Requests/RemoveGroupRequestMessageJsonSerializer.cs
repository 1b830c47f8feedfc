/*
 * Turns JSON into RemoveGroupRequestMessage instances through extension methods on JsonElement.
 * The parameterless Get overload calls the internal JSON constructor, which also reads the nested
 * "request" payload. The other overloads pass it as the reader to Torrinix.Text.Json helpers for
 * single properties and for arrays.
 */
namespace Torrinix.Actors.Groups.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class RemoveGroupRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveGroupRequestMessage GetRemoveGroupRequestMessage(this JsonElement element) =>
        new RemoveGroupRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveGroupRequestMessage GetRemoveGroupRequestMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetRemoveGroupRequestMessage);

    /// <summary>
    /// Uses TryGetObject in place of GetObject, so that helper decides how an absent property is
    /// handled.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveGroupRequestMessage TryGetRemoveGroupRequestMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetRemoveGroupRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveGroupRequestMessage> GetRemoveGroupRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetRemoveGroupRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveGroupRequestMessage> GetRemoveGroupRequestMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetRemoveGroupRequestMessage);

    /// <summary>
    /// Array counterpart of the Try overload, delegating to TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveGroupRequestMessage> TryGetRemoveGroupRequestMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetRemoveGroupRequestMessage);
}
