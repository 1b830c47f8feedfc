/*
 * Adds JsonElement extension methods that build InstallationAddress records from JSON. The
 * single-argument overload calls the JSON constructor directly. Every other method passes that
 * overload as a factory to a generic helper, which reads a named property or an array. The Try
 * forms are declared to return null, while the others return a non-null record or list.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CustomerService
{
    public static class InstallationAddressJsonSerializer
    {
        /// <summary>
        /// Pure marks these wrappers as free of side effects for analysers, and AggressiveInlining
        /// asks the JIT to inline each one-line call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static InstallationAddress GetInstallationAddress(this JsonElement element) => new InstallationAddress(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static InstallationAddress GetInstallationAddress(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetInstallationAddress);

        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static InstallationAddress? TryGetInstallationAddress(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetInstallationAddress);

        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static IReadOnlyList<InstallationAddress> GetInstallationAddressArray(this JsonElement element) => element.GetObjectArray(GetInstallationAddress);

        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static IReadOnlyList<InstallationAddress> GetInstallationAddressArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetInstallationAddress);

        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static IReadOnlyList<InstallationAddress>? TryGetInstallationAddressArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetInstallationAddress);
    }
}
