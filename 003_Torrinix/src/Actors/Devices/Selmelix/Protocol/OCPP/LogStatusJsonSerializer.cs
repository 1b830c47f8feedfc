/*
 * Adapts the generic JSON string-enum readers to LogStatus as JsonElement extension methods, with
 * element-itself, named-property and array forms. Each form delegates straight to GetStringEnum,
 * GetStringEnumArray or their Try variants. The Try form for one value returns LogStatus?, while
 * the Try array form keeps the non-nullable list type of the Get form.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    public static class LogStatusJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatus GetLogStatus(this JsonElement element) => element.GetStringEnum<LogStatus>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatus GetLogStatus(this JsonElement element, string propertyName) => element.GetStringEnum<LogStatus>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatus? TryGetLogStatus(this JsonElement element, string propertyName) => element.TryGetStringEnum<LogStatus>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatus> GetLogStatusArray(this JsonElement element) => element.GetStringEnumArray<LogStatus>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatus> GetLogStatusArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<LogStatus>(propertyName);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatus> TryGetLogStatusArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<LogStatus>(propertyName);
    }
}
