/*
 * Extension methods on JsonElement that rebuild GetHesAppInstallationRequestMessage values,
 * mirroring the notification serializer. The element-only method calls the request message's
 * internal JSON constructor. The property and array methods pass it as the factory to the
 * Torrinix.Text.Json helpers. The Try variants are typed to allow a null result, and the Try array
 * form allows null items, where the Get variants do not.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using Torrinix.Text.Json;

    public static class GetHesAppInstallationRequestMessageJsonSerializer
    {
        /// <summary>
        /// Expects the request object itself. A wrapper that holds the request under a property
        /// needs the propertyName overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationRequestMessage GetGetHesAppInstallationRequestMessage(this JsonElement element) =>
            new GetHesAppInstallationRequestMessage(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationRequestMessage GetGetHesAppInstallationRequestMessage(this JsonElement element, string propertyName) =>
            element.GetObject<GetHesAppInstallationRequestMessage>(propertyName, GetGetHesAppInstallationRequestMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationRequestMessage? TryGetGetHesAppInstallationRequestMessage(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, GetGetHesAppInstallationRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetHesAppInstallationRequestMessage> GetGetHesAppInstallationRequestMessageArray(this JsonElement element) =>
            element.GetObjectArray<GetHesAppInstallationRequestMessage>(GetGetHesAppInstallationRequestMessage);

        /// <summary>
        /// Reads a named array property. Each item goes through the element-only method, so every
        /// entry is built by the same constructor as a single request.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetHesAppInstallationRequestMessage> GetGetHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray<GetHesAppInstallationRequestMessage>(propertyName, GetGetHesAppInstallationRequestMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetHesAppInstallationRequestMessage?>? TryGetGetHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, GetGetHesAppInstallationRequestMessage);
    }
}
