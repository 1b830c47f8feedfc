/*
 * Turns JSON into SelmelixResetResponse values. The single-element overload calls the type's
 * JsonElement constructor. Every other overload hands that overload to a generic
 * Torrinix.Text.Json helper as its reader, so property lookup, array walking and the Try forms all
 * end in the same constructor.
 */
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Extension methods that build SelmelixResetResponse values from JSON; each overload hands the
    /// element or named property to the shared Torrinix.Text.Json helpers with the single-element
    /// reader.
    /// </summary>
    public static class SelmelixResetResponseJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixResetResponse GetSelmelixResetResponse(this System.Text.Json.JsonElement element)
        {
            // Target-typed new, so all field reading happens in the SelmelixResetResponse
            // constructor that takes a JsonElement; a change to the JSON shape belongs there, not
            // here.
            return new(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixResetResponse GetSelmelixResetResponse(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetObject<SelmelixResetResponse>(propertyName, GetSelmelixResetResponse);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixResetResponse? TryGetSelmelixResetResponse(this System.Text.Json.JsonElement element, string propertyName)
        {
            // Returns a nullable result, unlike GetSelmelixResetResponse with a property name;
            // when it yields null is decided by TryGetObject.
            return element.TryGetObject<SelmelixResetResponse>(propertyName, GetSelmelixResetResponse);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixResetResponse> GetSelmelixResetResponseArray(this System.Text.Json.JsonElement element)
        {
            // This overload treats the element itself as the array, while the next one first looks
            // up propertyName.
            return element.GetObjectArray<SelmelixResetResponse>(GetSelmelixResetResponse);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixResetResponse> GetSelmelixResetResponseArray(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetObjectArray<SelmelixResetResponse>(propertyName, GetSelmelixResetResponse);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixResetResponse>? TryGetSelmelixResetResponseArray(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<SelmelixResetResponse>(propertyName, GetSelmelixResetResponse);
        }
    }
}
