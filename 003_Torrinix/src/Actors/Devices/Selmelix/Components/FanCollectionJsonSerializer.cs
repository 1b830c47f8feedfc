#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components
{
    /// <summary>
    /// Provides static methods for parsing and serializing <see cref="FanCollection"/> instances from and to JSON data using the 2030.5 specification.
    /// </summary>
    public static class FanCollectionJsonSerializer
    {
        /// <summary>
        /// Retrieves a FanCollection from the specified JSON element.
        /// </summary>
        /// <param name="element">
        /// The JSON element containing the serialized FanCollection data.
        /// </param>
        /// <returns>
        /// A FanCollection instance populated with the data from the JSON element.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FanCollection GetFanCollection(this JsonElement element)
        {
            // The whole element is read as one FanCollection. A missing "exhaust" or "Intake" key
            // gives a null list rather than an error.
            return new FanCollection(element);
        }

        /// <summary>
        /// Retrieves a FanCollection from the specified JSON element, identified by a literal property name.
        /// </summary>
        /// <param name="element">
        /// The JSON element containing the serialized FanCollection data.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to retrieve from the JSON element.
        /// </param>
        /// <returns>
        /// A FanCollection instance populated with the data from the JSON element.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FanCollection GetFanCollection(this JsonElement element, string propertyName)
        {
            // This is the required variant. The named property must exist, and its value is parsed
            // with GetFanCollection. That parser reads the keys "exhaust" and "Intake" exactly as
            // ToJson writes them.
            return element.GetObject(propertyName, GetFanCollection);
        }

        /// <summary>
        /// Attempts to retrieve a FanCollection from the specified JSON element, identified by a literal property name.
        /// </summary>
        /// <param name="element">
        /// The JSON element containing the serialized FanCollection data.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to retrieve from the JSON element.
        /// </param>
        /// <returns>
        /// A FanCollection instance if the property is found and successfully deserialized, otherwise null.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FanCollection? TryGetFanCollection(this JsonElement element, string propertyName)
        {
            // This is the optional variant. A missing property gives null instead of a failure, so
            // callers can treat an absent collection as not given.
            return element.TryGetObject(propertyName, GetFanCollection);
        }

        /// <summary>
        /// Retrieves a read-only list of FanCollection instances from the specified JSON element.
        /// </summary>
        /// <param name="element">
        /// The JSON element containing the serialized FanCollection array data.
        /// </param>
        /// <returns>
        /// A read-only list of FanCollection instances populated with the data from the JSON element.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FanCollection> GetFanCollectionArray(this JsonElement element)
        {
            // The element itself is taken as the array. Each item becomes a FanCollection through
            // the same parser as the single-value overloads, so the key spellings are applied the
            // same way to every item.
            return element.GetObjectArray(GetFanCollection);
        }

        /// <summary>
        /// Retrieves a read-only list of FanCollection instances from the specified JSON element, identified by a literal property name.
        /// </summary>
        /// <param name="element">
        /// The JSON element containing the serialized FanCollection array data.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to retrieve from the JSON element.
        /// </param>
        /// <returns>
        /// A read-only list of FanCollection instances populated with the data from the JSON element.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FanCollection> GetFanCollectionArray(this JsonElement element, string propertyName)
        {
            // This is the required list variant, looked up by property name. Each item is parsed
            // with GetFanCollection, in the order it appears in the array.
            return element.GetObjectArray(propertyName, GetFanCollection);
        }

        /// <summary>
        /// Attempts to retrieve a read-only list of FanCollection instances from the specified JSON element, identified by a literal property name.
        /// </summary>
        /// <param name="element">
        /// The JSON element containing the serialized FanCollection array data.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to retrieve from the JSON element.
        /// </param>
        /// <returns>
        /// A read-only list of FanCollection instances if the property is found and successfully deserialized, otherwise null.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FanCollection>? TryGetFanCollectionArray(this JsonElement element, string propertyName)
        {
            // This is the optional list variant. A missing property gives null, which callers can
            // tell apart from an empty list. Present items are parsed the same way as in the
            // required list variant.
            return element.TryGetObjectArray(propertyName, GetFanCollection);
        }
    }
}
