/*
 * Extension methods on JsonElement that build RemoveTransactionRequestMessage values. The overload
 * that takes only the element calls the internal JSON constructor, which reads the "request"
 * payload and the base fields. Every other overload hands that overload to a Torrinix.Text.Json
 * helper as the per-object factory. The helper finds a named property, an optional property, or an
 * array on the property or on the element itself.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Requests;

public static class RemoveTransactionRequestMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTransactionRequestMessage GetRemoveTransactionRequestMessage(this JsonElement element) => new RemoveTransactionRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTransactionRequestMessage GetRemoveTransactionRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetRemoveTransactionRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTransactionRequestMessage? TryGetRemoveTransactionRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetRemoveTransactionRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveTransactionRequestMessage> GetRemoveTransactionRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetRemoveTransactionRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveTransactionRequestMessage> GetRemoveTransactionRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetRemoveTransactionRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveTransactionRequestMessage>? TryGetRemoveTransactionRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetRemoveTransactionRequestMessage);

}
