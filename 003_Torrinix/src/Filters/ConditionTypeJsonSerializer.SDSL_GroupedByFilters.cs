using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Text.Json;


#pragma warning disable CS0105
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS0414
#pragma warning disable CS0649
#pragma warning disable CS1570
#pragma warning disable CS1574
#pragma warning disable CS1587
#pragma warning disable CS1591
#pragma warning disable CS1998
#pragma warning disable CS8633
#nullable enable

namespace Torrinix.Filters
{
    /// <summary>
    /// Provides a set of static methods for JSON deserialization of <see cref="ConditionType"/> and other related types.
    /// </summary>
    public static class ConditionTypeJsonSerializer
    {


        /// <summary>Gets the <see cref="ConditionType"/> enumeration value that is interpreted from this <see cref="JsonElement"/> object.</summary>
        /// <param name="element">The <see cref="JsonElement"/> object that is to convert to a <see cref="ConditionType"/> object.</param>
        /// <returns>A new instance of <see cref="ConditionType"/> that represents the content of this JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConditionType GetConditionType(this JsonElement element)
        {
            // Conversion of the element's value is left entirely to GetEnum; this wrapper only
            // fixes the type argument. How unknown names or numbers are treated is therefore
            // decided there.
            return element.GetEnum<ConditionType>();
        }


        /// <summary>Gets the <see cref="ConditionType"/> that is deserialized from the JSON property specified by <paramref name="propertyName"/>.</summary>
        /// <param name="element">The <see cref="JsonElement"/> object that holds the property to convert to a <see cref="ConditionType"/> object.</param>
        /// <param name="propertyName">The name of the property which stores the value we are to deserialize.</param>
        /// <returns>A new instance of <see cref="ConditionType"/> that represents the content of the JSON property.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConditionType GetConditionType(this JsonElement element, string propertyName)
        {
            // This is the required form. It differs from TryGetConditionType only in declaring a
            // non-nullable result, so an absent property cannot surface as null here.
            return element.GetEnum<ConditionType>(propertyName);
        }


        /// <summary>Gets the <see cref="ConditionType"/> that is deserialized from the JSON property specified by <paramref name="propertyName"/>, if present.</summary>
        /// <param name="element">The <see cref="JsonElement"/> object that holds the property to convert to a <see cref="ConditionType"/> object.</param>
        /// <param name="propertyName">The name of the property which stores the value we are to deserialize.</param>
        /// <returns>A new instance of <see cref="ConditionType"/> that represents the content of the JSON property.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConditionType? TryGetConditionType(this JsonElement element, string propertyName)
        {
            // Unlike TryGetGrouping, this declares a nullable result. A missing property can
            // therefore come back as null rather than as a default enum value, and callers must
            // handle that null.
            return element.TryGetEnum<ConditionType>(propertyName);
        }


        /// <summary>Gets an array of <see cref="ConditionType"/> enumeration values that is interpreted from this <see cref="JsonElement" /> object.</summary>
        /// <param name="element">The <see cref="JsonElement" /> object that is to convert to an array of <see cref="ConditionType" /> objects.</param>
        /// <returns>A new array of <see cref="ConditionType" /> objects that represents the content of this JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConditionType> GetConditionTypeArray(this JsonElement element)
        {
            // Each item of the array is converted under the same rules as GetConditionType on a
            // single element.
            return element.GetEnumArray<ConditionType>();
        }


        /// <summary>Gets an array of <see cref="ConditionType"/> enumeration values that is interpreted from the JSON property specified by <paramref name="propertyName"/>.</summary>
        /// <param name="element">The <see cref="JsonElement" /> object that holds the property to convert to an array of <see cref="ConditionType" /> objects.</param>
        /// <param name="propertyName">The name of the property which stores the collection of enumeration values we are to deserialize.</param>
        /// <returns>A new instance of a collection of <see cref="ConditionType" /> objects that represents the content of the JSON property.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConditionType> GetConditionTypeArray(this JsonElement element, string propertyName)
        {
            // The result is declared non-nullable, which separates this method from the Try form
            // below.
            return element.GetEnumArray<ConditionType>(propertyName);
        }


        /// <summary>Gets an array of <see cref="ConditionType"/> enumeration values that is interpreted from the JSON property specified by <paramref name="propertyName"/>, if present.</summary>
        /// <param name="element">The <see cref="JsonElement" /> object that holds the property to convert to an array of <see cref="ConditionType" /> objects.</param>
        /// <param name="propertyName">The name of the property which stores the collection of enumeration values we are to deserialize.</param>
        /// <returns>A new instance of a collection of <see cref="ConditionType" /> objects that represents the content of the JSON property.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConditionType>? TryGetConditionTypeArray(this JsonElement element, string propertyName)
        {
            // The nullable result lets an absent property be told apart from a property that is
            // present with an empty array.
            return element.TryGetEnumArray<ConditionType>(propertyName);
        }


    }

}
