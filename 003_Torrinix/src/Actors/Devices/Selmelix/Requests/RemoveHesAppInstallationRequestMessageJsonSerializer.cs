/*
 * Turns JSON into RemoveHesAppInstallationRequestMessage records through extension methods on
 * JsonElement, with documentation warning 1591 turned off for the file. Every path ends in the
 * element-level reader, which calls the record's internal JSON constructor. That constructor reads
 * the request payload from the "request" property and passes the element on to the base request
 * message.
 */
#pragma warning disable 1591

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using global::Torrinix;
    using global::Torrinix.Messaging;
    using global::Torrinix.Text.Json;

    public static class RemoveHesAppInstallationRequestMessageJsonSerializer
    {
        /// <summary>
        /// Element-level reader: the element must itself be the message object, not a wrapper
        /// holding it, because it goes straight to the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesAppInstallationRequestMessage GetRemoveHesAppInstallationRequestMessage(this JsonElement element) =>
            new RemoveHesAppInstallationRequestMessage(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesAppInstallationRequestMessage GetRemoveHesAppInstallationRequestMessage(this JsonElement element, string propertyName) =>
            element.GetObject<RemoveHesAppInstallationRequestMessage>(propertyName, static (x) => x.GetRemoveHesAppInstallationRequestMessage());

        /// <summary>
        /// Same lookup as the Get form above, but through TryGetObject; what comes back when the
        /// property is absent is decided by that helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesAppInstallationRequestMessage TryGetRemoveHesAppInstallationRequestMessage(this JsonElement element, string propertyName) =>
            element.TryGetObject<RemoveHesAppInstallationRequestMessage>(propertyName, static (x) => x.GetRemoveHesAppInstallationRequestMessage());

        /// <summary>
        /// Reads each item of an array element with the element-level reader; the lambda is static,
        /// so it captures nothing and no closure is allocated per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesAppInstallationRequestMessage> GetRemoveHesAppInstallationRequestMessageArray(this JsonElement element) =>
            element.GetObjectArray<RemoveHesAppInstallationRequestMessage>(static (x) => x.GetRemoveHesAppInstallationRequestMessage());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesAppInstallationRequestMessage> GetRemoveHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray<RemoveHesAppInstallationRequestMessage>(propertyName, static (x) => x.GetRemoveHesAppInstallationRequestMessage());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesAppInstallationRequestMessage> TryGetRemoveHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray<RemoveHesAppInstallationRequestMessage>(propertyName, static (x) => x.GetRemoveHesAppInstallationRequestMessage());

    }
}
#pragma warning restore 1591
