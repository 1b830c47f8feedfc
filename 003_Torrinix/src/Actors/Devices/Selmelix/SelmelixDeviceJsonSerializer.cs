using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// JSON entry points for SelmelixDevice; every overload ends in the SelmelixDevice(JsonElement)
    /// constructor, so field parsing rules live there only.
    /// </summary>
    public static class SelmelixDeviceJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice GetSelmelixDevice(this System.Text.Json.JsonElement element)
         => new SelmelixDevice(element);

        /// <summary>
        /// Reads the named child property and parses it with the same constructor; the lambda is
        /// static so no closure is allocated per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice GetSelmelixDevice(this System.Text.Json.JsonElement element, string propertyName)
         => element.GetObject(propertyName, static (System.Text.Json.JsonElement element) => element.GetSelmelixDevice());

        /// <summary>
        /// Unlike GetSelmelixDevice, this goes through TryGetObject, so an absent property is left to
        /// that helper rather than treated as required.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice TryGetSelmelixDevice(this System.Text.Json.JsonElement element, string propertyName)
         => element.TryGetObject(propertyName, static (System.Text.Json.JsonElement element) => element.GetSelmelixDevice());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArray(this System.Text.Json.JsonElement element)
         => element.GetObjectArray(static (System.Text.Json.JsonElement element) => element.GetSelmelixDevice());

        /// <summary>
        /// Array form of the named lookup; each element is parsed independently by the same
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArray(this System.Text.Json.JsonElement element, string propertyName)
         => element.GetObjectArray(propertyName, static (System.Text.Json.JsonElement element) => element.GetSelmelixDevice());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixDevice> TryGetSelmelixDeviceArray(this System.Text.Json.JsonElement element, string propertyName)
         => element.TryGetObjectArray(propertyName, static (System.Text.Json.JsonElement element) => element.GetSelmelixDevice());

        /// <summary>
        /// Internal, so only this assembly builds a SelmelixDeviceController from JSON.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static SelmelixDeviceController GetSelmelixDeviceController(this System.Text.Json.JsonElement element)
            => new SelmelixDeviceController(element);

    }
}
