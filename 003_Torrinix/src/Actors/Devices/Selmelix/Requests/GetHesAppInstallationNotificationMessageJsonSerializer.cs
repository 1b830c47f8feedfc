/*
 * Extension methods on JsonElement that rebuild GetHesAppInstallationNotificationMessage values.
 * The element-only method calls the internal JSON constructor directly. Every other method passes
 * that method as a factory to the Torrinix.Text.Json helpers, which pick out the named property or
 * the array items. The Try variants return nullable results, and the Try array form also allows
 * null items; the Get variants are not declared nullable.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using Torrinix.Text.Json;

    public static class GetHesAppInstallationNotificationMessageJsonSerializer
    {
        /// <summary>
        /// The element must already be the message object itself, not a parent that holds it under
        /// a property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationNotificationMessage GetGetHesAppInstallationNotificationMessage(this JsonElement element) =>
            new GetHesAppInstallationNotificationMessage(element);

        /// <summary>
        /// The method group passed here resolves to the one-argument overload above, so each
        /// selected value goes through the same JSON constructor as a direct call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationNotificationMessage GetGetHesAppInstallationNotificationMessage(this JsonElement element, string propertyName) =>
            element.GetObject<GetHesAppInstallationNotificationMessage>(propertyName, GetGetHesAppInstallationNotificationMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetHesAppInstallationNotificationMessage? TryGetGetHesAppInstallationNotificationMessage(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, GetGetHesAppInstallationNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetHesAppInstallationNotificationMessage> GetGetHesAppInstallationNotificationMessageArray(this JsonElement element) =>
            element.GetObjectArray<GetHesAppInstallationNotificationMessage>(GetGetHesAppInstallationNotificationMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetHesAppInstallationNotificationMessage> GetGetHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray<GetHesAppInstallationNotificationMessage>(propertyName, GetGetHesAppInstallationNotificationMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetHesAppInstallationNotificationMessage?>? TryGetGetHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, GetGetHesAppInstallationNotificationMessage);
    }
}
