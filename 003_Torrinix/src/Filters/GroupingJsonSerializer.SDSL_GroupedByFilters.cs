using System.Collections.Generic;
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
    /// Provides a set of static methods for JSON deserialization of <see cref="Grouping"/> and other related types.
    /// </summary>
    public static class GroupingJsonSerializer
    {



        /// <summary>Deserializes the specified <paramref name="element"/> into a new instance of the <see cref="Grouping"/> class.</summary>
        /// <param name="element">The <see cref="JsonElement"/> object that is to convert to a <see cref="Grouping"/> object.</param>
        /// <returns>A new instance of <see cref="Grouping"/> that represents the content of this JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Grouping GetGrouping(this JsonElement element)
        {
            // Construction is left to the Grouping constructor, so whatever that constructor
            // accepts or rejects applies here unchanged. Every other JSON overload in this class
            // funnels into this one, which makes it the single point to change if Grouping gains
            // another way of being built.
            return new Grouping(element);
        }


        /// <summary>Deserializes the JSON property specified by <paramref name="propertyName"/> into a new instance of the <see cref="Grouping"/> class.</summary>
        /// <param name="element">The <see cref="JsonElement"/> object that holds the property to convert to a <see cref="Grouping"/> object.</param>
        /// <param name="propertyName">The name of the property which stores the object we are to deserialize.</param>
        /// <returns>A new instance of <see cref="Grouping"/> that represents the content of the JSON property.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Grouping GetGrouping(this JsonElement element, string propertyName)
        {
            // The method group GetGrouping binds to the one-argument overload above, because that
            // is the only overload whose shape is JsonElement to Grouping. Adding another
            // single-JsonElement overload with a different return type would make this binding
            // ambiguous. Lookup of the property is done by GetObject, not here.
            return element.GetObject(propertyName, GetGrouping);
        }


        /// <summary>Deserializes the JSON property specified by <paramref name="propertyName"/>, if present, into a new instance of the <see cref="Grouping"/> class.</summary>
        /// <param name="element">The <see cref="JsonElement"/> object that holds the property to convert to a <see cref="Grouping"/> object.</param>
        /// <param name="propertyName">The name of the property which stores the object we are to deserialize.</param>
        /// <returns>A new instance of <see cref="Grouping"/> that represents the content of the JSON property.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Grouping TryGetGrouping(this JsonElement element, string propertyName)
        {
            // This is the optional form of the lookup above. The declared return type is the
            // non-nullable Grouping even though the property may be absent, so callers get
            // whatever TryGetObject yields for a missing property. Construction still goes through
            // the same one-argument overload, so present values parse exactly as in the required
            // form.
            return element.TryGetObject(propertyName, GetGrouping);
        }


        /// <summary>Deserializes this JSON element into a collection of <see cref="Grouping"/> objects.</summary>
        /// <param name="element">The <see cref="JsonElement" /> object that is to convert to an array of <see cref="Grouping"/> objects.</param>
        /// <returns>A collection of <see cref="Grouping"/> objects that represents the content of this JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Grouping> GetGroupingArray(this JsonElement element)
        {
            // Each array item is handed to the same one-argument GetGrouping, so an item is read
            // by the same rules as a lone Grouping element.
            return element.GetObjectArray(GetGrouping);
        }


        /// <summary>Deserializes the JSON property specified by <paramref name="propertyName"/> into a collection of <see cref="Grouping"/> objects.</summary>
        /// <param name="element">The <see cref="JsonElement" /> object that holds the property to convert to an array of <see cref="Grouping"/> objects.</param>
        /// <param name="propertyName">The name of the property which stores the collection of objects we are to deserialize.</param>
        /// <returns>A collection of <see cref="Grouping"/> objects that represents the content of the JSON property.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Grouping> GetGroupingArray(this JsonElement element, string propertyName)
        {
            // This combines the property lookup of the named form with the per-item construction
            // of the array form. The allocator is the same method group as in every other
            // overload, so changing how one Grouping is built changes all of them together.
            return element.GetObjectArray(propertyName, GetGrouping);
        }


        /// <summary>Deserializes the JSON property specified by <paramref name="propertyName"/>, if present, into a collection of <see cref="Grouping"/> objects.</summary>
        /// <param name="element">The <see cref="JsonElement" /> object that holds the property to convert to an array of <see cref="Grouping"/> objects.</param>
        /// <param name="propertyName">The name of the property which stores the collection of objects we are to deserialize.</param>
        /// <returns>A collection of <see cref="Grouping"/> objects that represents the content of the JSON property.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Grouping> TryGetGroupingArray(this JsonElement element, string propertyName)
        {
            // This is the optional counterpart of the named array form. The return type is
            // non-nullable here as well, so a missing property reaches callers as whatever
            // TryGetObjectArray returns.
            return element.TryGetObjectArray(propertyName, GetGrouping);
        }


    }

}
