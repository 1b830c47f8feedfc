/*
 * Extension methods that read Reader records from JsonElement trees. GetReader calls the internal
 * constructor, and the property and array helpers pass it as the factory to the generic
 * Torrinix.Text.Json helpers, which handle lookup and iteration.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Edges;

public static class ReaderJsonSerializer
{
    #region constructTypeFromJson

    // GetReader function
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Reader GetReader(this JsonElement element)
    {
        // Exposes the internal JSON constructor to callers outside the assembly; all reading of
        // the element happens in PrincipalRole.
        return new Reader(element);
    }
    #endregion

    #region JsonElementFunctions
        #region Extension methods for JsonElement XmlElement
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Reader GetReader(
            this JsonElement element, string propertyName)
        {
            return  element.GetObject<Reader>(propertyName, GetReader);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Reader TryGetReader(
            this JsonElement element, string propertyName)
        {
            // Try form of GetReader by property; TryGetObject decides what comes back when the
            // property cannot be read.
            return element.TryGetObject<Reader>(propertyName, GetReader);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Reader> GetReaderArray(
            this JsonElement element)
        {
            // Treats this element as the array itself, so no property name is involved.
            return element.GetObjectArray<Reader>(GetReader);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Reader> GetReaderArray(
            this JsonElement element, string propertyName)
        {
             // Finds the named property and converts each item of its array with GetReader.
             return element.GetObjectArray<Reader>(propertyName, GetReader);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Reader> TryGetReaderArray(
            this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<Reader>(propertyName, GetReader);
        }
        #endregion
    #endregion JsonElementFunctions
}
