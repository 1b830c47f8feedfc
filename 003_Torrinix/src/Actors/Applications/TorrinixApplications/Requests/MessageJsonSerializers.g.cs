using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class CreateDeviceForSigningAuthorityRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateDeviceForSigningAuthorityRequestMessage GetCreateDeviceForSigningAuthorityRequestMessage(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateDeviceForSigningAuthorityRequestMessage GetCreateDeviceForSigningAuthorityRequestMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, static e => e.GetCreateDeviceForSigningAuthorityRequestMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateDeviceForSigningAuthorityRequestMessage? TryGetCreateDeviceForSigningAuthorityRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static e => e.GetCreateDeviceForSigningAuthorityRequestMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateDeviceForSigningAuthorityRequestMessage> GetCreateDeviceForSigningAuthorityRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(static e => e.GetCreateDeviceForSigningAuthorityRequestMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateDeviceForSigningAuthorityRequestMessage> GetCreateDeviceForSigningAuthorityRequestMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, static e => e.GetCreateDeviceForSigningAuthorityRequestMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateDeviceForSigningAuthorityRequestMessage>? TryGetCreateDeviceForSigningAuthorityRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static e => e.GetCreateDeviceForSigningAuthorityRequestMessage());
}
