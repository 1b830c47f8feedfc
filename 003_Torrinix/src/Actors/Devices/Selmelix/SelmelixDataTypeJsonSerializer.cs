/*
 * Extension methods read SelmelixDataType values out of System.Text.Json elements, singly, as a
 * nullable value or as a list, from the element itself or from a named property, and each one
 * passes straight through to a generic string-enum reader from Torrinix.Text.Json with
 * SelmelixDataType as its type argument.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

#nullable enable
#pragma warning disable CS0105
#pragma warning restore CS1591

#pragma warning disable CS0162

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// SelmelixDataType JSON Serializer
    /// </summary>
    public static class SelmelixDataTypeJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataType GetSelmelixDataType(this JsonElement element)
        {
            // The value is read as an enum name string rather than a number, so renaming a
            // SelmelixDataType member changes what text is accepted.
            return element.GetStringEnum<SelmelixDataType>();
        }

        /// <summary>
        /// The property name goes to the generic reader, which does the lookup; this class does no
        /// JSON navigation of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataType GetSelmelixDataType(this JsonElement element, string propertyName)
        {
            return element.GetStringEnum<SelmelixDataType>(propertyName);
        }

        /// <summary>
        /// The result is SelmelixDataType?, so callers must handle null as well as an enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataType? TryGetSelmelixDataType(this JsonElement element, string propertyName)
        {
            return element.TryGetStringEnum<SelmelixDataType>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixDataType> GetSelmelixDataTypeArray(this JsonElement element)
        {
            // The generic reader's result is cast to IReadOnlyList<SelmelixDataType>; if that
            // collection did not implement the interface, the cast would throw
            // InvalidCastException at run time.
            return (System.Collections.Generic.IReadOnlyList<SelmelixDataType>)element.GetStringEnumArray<SelmelixDataType>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixDataType> GetSelmelixDataTypeArray(this JsonElement element, string propertyName)
        {
            return (System.Collections.Generic.IReadOnlyList<SelmelixDataType>)element.GetStringEnumArray<SelmelixDataType>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixDataType> TryGetSelmelixDataTypeArray(this JsonElement element, string propertyName)
        {
            // This list form is declared non-nullable, unlike TryGetSelmelixDataType, and the
            // reference cast passes on the reader's own collection without copying it.
            return (System.Collections.Generic.IReadOnlyList<SelmelixDataType>)element.TryGetStringEnumArray<SelmelixDataType>(propertyName);
        }
    }

}
#pragma warning restore CS0162
#pragma warning restore CS0105
