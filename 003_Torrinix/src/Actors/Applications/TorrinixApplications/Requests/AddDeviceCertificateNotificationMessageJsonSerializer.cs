/*
 * Extension methods that turn a JsonElement into AddDeviceCertificateNotificationMessage values:
 * the element itself, one named property, or a list. Every path ends in the message's JsonElement
 * constructor. The element-only method calls that constructor directly. The property and array
 * methods hand this class's own converter to the shared GetObject, TryGetObject, GetObjectArray
 * and TryGetObjectArray helpers. No state is kept between calls.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Applications.TorrinixApplications;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
    public static class AddDeviceCertificateNotificationMessageJsonSerializer
    {
        /// <summary>
        /// AggressiveInlining asks the JIT to inline this one-line wrapper at its call sites.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddDeviceCertificateNotificationMessage GetAddDeviceCertificateNotificationMessage(this JsonElement element)
        {
            return new AddDeviceCertificateNotificationMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddDeviceCertificateNotificationMessage GetAddDeviceCertificateNotificationMessage(this JsonElement element, string propertyName)
        {
            // The method group is passed as the converter, so how a missing or null property is
            // treated depends on GetObject, not on this class.
            return element.GetObject(propertyName, GetAddDeviceCertificateNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddDeviceCertificateNotificationMessage TryGetAddDeviceCertificateNotificationMessage(this JsonElement element, string propertyName)
        {
            // This uses the same converter as the method above and calls TryGetObject instead of
            // GetObject, so any different result for an absent property comes from that helper.
            return element.TryGetObject(propertyName, GetAddDeviceCertificateNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceCertificateNotificationMessage> GetAddDeviceCertificateNotificationMessageArray(this JsonElement element)
        {
            // No property name is given here, so the helper works on the element itself, and each
            // item goes through the same converter.
            return element.GetObjectArray(GetAddDeviceCertificateNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceCertificateNotificationMessage> GetAddDeviceCertificateNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetAddDeviceCertificateNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceCertificateNotificationMessage> TryGetAddDeviceCertificateNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetAddDeviceCertificateNotificationMessage);
        }
    }
}
