/*
 * Extension methods that turn a System.Text.Json JsonElement into
 * HesApplicationControlEarningsUpdateRequest objects or lists of them. Each method either calls
 * the request's constructor that takes a JsonElement, or hands a factory lambda to a
 * Torrinix.Text.Json helper that locates the named property or walks the array and calls the
 * factory for each object. The Get and TryGet pairs differ only in which helper they call, and no
 * state is kept between calls.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    public static class HesApplicationControlEarningsUpdateRequestJsonSerializer
    {
        /// <summary>
        /// Reads the element itself as the request, with no property lookup; the constructor does
        /// all the parsing, so this overload returns a non-null object.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static HesApplicationControlEarningsUpdateRequest GetHesApplicationControlEarningsUpdateRequest( this JsonElement element )
         => ( new( element ) );

        /// <summary>
        /// The static lambda cannot capture locals, so the factory depends only on the element it
        /// is given; every object-building method below uses the same constructor call.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static HesApplicationControlEarningsUpdateRequest? GetHesApplicationControlEarningsUpdateRequest( this JsonElement element, string propertyName )
         => JsonElementExtensions.GetObject<HesApplicationControlEarningsUpdateRequest>( element, propertyName, static ( element ) => ( new( element ) ) );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static HesApplicationControlEarningsUpdateRequest? TryGetHesApplicationControlEarningsUpdateRequest( this JsonElement element, string propertyName )
         => element.TryGetObject<HesApplicationControlEarningsUpdateRequest>( propertyName, static ( element ) => ( new( element ) ) );

        /// <summary>
        /// List items are nullable requests, matching the nullable item type the helper returns;
        /// the list itself may also be null.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<HesApplicationControlEarningsUpdateRequest?>? GetHesApplicationControlEarningsUpdateRequestArray( this JsonElement element )
         => JsonElementExtensions.GetObjectArray<HesApplicationControlEarningsUpdateRequest>( element, static ( element ) => ( new( element ) ) );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<HesApplicationControlEarningsUpdateRequest?>? GetHesApplicationControlEarningsUpdateRequestArray( this JsonElement element, string propertyName )
         => JsonElementExtensions.GetObjectArray<HesApplicationControlEarningsUpdateRequest>( element, propertyName, static ( element ) => ( new( element ) ) );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<HesApplicationControlEarningsUpdateRequest?>? TryGetHesApplicationControlEarningsUpdateRequestArray( this JsonElement element, string propertyName )
         => element.TryGetObjectArray<HesApplicationControlEarningsUpdateRequest>( propertyName, static ( element ) => ( new( element ) ) );
    }
}
