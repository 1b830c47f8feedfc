/*
 * Turns System.Text.Json elements into DigitalTwinStateResponse values by handing each selected
 * JSON object to the type's JSON constructor. The methods differ only in how the object or array
 * is found: the element itself, or one of its named properties.
 */
namespace Torrinix.Actors.Devices.Selmelix;

using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using static Torrinix.Text.Json.JsonElementExtensions;
using TElement = DigitalTwinStateResponse;

public static class DigitalTwinStateResponseJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement GetDigitalTwinStateResponse(this JsonElement element)
        => new( element );

    /// <summary>
    /// Finds the named property and builds the response from its value through
    /// JsonElementExtensions; the static lambda captures nothing, so no closure is allocated per
    /// call.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement GetDigitalTwinStateResponse(this JsonElement element, string propertyName)
        => element.GetObject( propertyName, static json => new TElement( json ) );

    /// <summary>
    /// The return type is nullable, so callers must handle a null instead of a response.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement? TryGetDigitalTwinStateResponse(this JsonElement element, string propertyName)
        => element.TryGetObject( propertyName, static json => new TElement( json ) );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement> GetDigitalTwinStateResponseArray(this JsonElement element)
        => element.GetObjectArray( static json => new TElement( json ) );

    /// <summary>
    /// Like the overload above, but first selects the named property of element as the array to
    /// walk.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement> GetDigitalTwinStateResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray( propertyName, static json => new TElement( json ) );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement>? TryGetDigitalTwinStateResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray( propertyName, static json => new TElement( json ) );
}
