/*
 * Extension methods that read RateType enum values, or lists of them, from a JsonElement by
 * delegating to the string-enum helpers of JsonElementExtensions. Get variants return a plain
 * RateType, while TryGet variants return RateType?, which leaves room for a null result.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    public static class RateTypeJsonSerializer
    {
        /// <summary>
        /// Parses the element's own string value, without looking up a property.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static RateType GetRateType( this JsonElement element )
         => JsonElementExtensions.GetStringEnum<RateType>( element );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static RateType GetRateType( this JsonElement element, string propertyName )
         => JsonElementExtensions.GetStringEnum<RateType>( element, propertyName );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static RateType? TryGetRateType( this JsonElement element, string propertyName )
         => JsonElementExtensions.TryGetStringEnum<RateType>( element, propertyName );

        /// <summary>
        /// Unlike the request arrays, list items are non-nullable RateType; only the list itself
        /// may be null.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<RateType>? GetRateTypeArray( this JsonElement element )
         => JsonElementExtensions.GetStringEnumArray<RateType>( element );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<RateType>? GetRateTypeArray( this JsonElement element, string propertyName )
         => JsonElementExtensions.GetStringEnumArray<RateType>( element, propertyName );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<RateType>? TryGetRateTypeArray( this JsonElement element, string propertyName )
         => JsonElementExtensions.TryGetStringEnumArray<RateType>( element, propertyName );
    }
}
