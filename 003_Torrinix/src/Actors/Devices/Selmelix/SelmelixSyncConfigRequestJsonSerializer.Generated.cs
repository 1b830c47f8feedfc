/*
 * Turns JSON into SelmelixSyncConfigRequest values, one at a time or as lists, taking either the
 * current element or a named property of it. The element-only overload is the single conversion
 * point. A change to how the record is read from JSON therefore belongs in the record's
 * constructor, not in this class.
 */
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Static extension entry points that read SelmelixSyncConfigRequest from JSON; every overload
    /// ends in the JsonElement constructor of the record.
    /// </summary>
    public static class SelmelixSyncConfigRequestJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSyncConfigRequest GetSelmelixSyncConfigRequest(this JsonElement element) =>
            new (element);
        
        /// <summary>
        /// Finds propertyName on element and converts its value with the element-only overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSyncConfigRequest GetSelmelixSyncConfigRequest(this JsonElement element, string propertyName) =>
            element.GetObject<SelmelixSyncConfigRequest>(propertyName, GetSelmelixSyncConfigRequest);
        
        /// <summary>
        /// Same path as the overload above, through TryGetObject instead of GetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSyncConfigRequest TryGetSelmelixSyncConfigRequest(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, GetSelmelixSyncConfigRequest);
        
        /// <summary>
        /// Converts every item of the array held by element itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSyncConfigRequest> GetSelmelixSyncConfigRequestArray(this JsonElement element) =>
            element.GetObjectArray(GetSelmelixSyncConfigRequest);
        
        /// <summary>
        /// As above, for the array found under propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSyncConfigRequest> GetSelmelixSyncConfigRequestArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray(propertyName, GetSelmelixSyncConfigRequest);
        
        /// <summary>
        /// Array lookup through TryGetObjectArray, converting each item the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSyncConfigRequest> TryGetSelmelixSyncConfigRequestArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, GetSelmelixSyncConfigRequest);
    }
}
