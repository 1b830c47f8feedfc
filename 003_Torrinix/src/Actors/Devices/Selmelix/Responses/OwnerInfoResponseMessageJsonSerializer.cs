/*
 * Turns System.Text.Json elements into OwnerInfoResponseMessage values by passing each chosen
 * object to the message's internal JSON constructor, which reads its "result" property. The
 * methods differ only in whether the object or array is the element itself or one of its named
 * properties.
 */
namespace Torrinix.Actors.Devices.Selmelix.Responses;

using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using static Torrinix.Text.Json.JsonElementExtensions;
using TElement = OwnerInfoResponseMessage;

public static class OwnerInfoResponseMessageJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement GetOwnerInfoResponseMessage(this JsonElement element)
        => new( element );

    /// <summary>
    /// Builds the message from the named property's value; the static lambda captures nothing, so
    /// no closure is allocated.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement GetOwnerInfoResponseMessage(this JsonElement element, string propertyName)
        => element.GetObject( propertyName, static json => new TElement( json ) );

    /// <summary>
    /// The nullable return means a null may come back instead of a message.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement? TryGetOwnerInfoResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject( propertyName, static json => new TElement( json ) );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement> GetOwnerInfoResponseMessageArray(this JsonElement element)
        => element.GetObjectArray( static json => new TElement( json ) );

    /// <summary>
    /// Uses the named property as the array and builds one message per entry.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement> GetOwnerInfoResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray( propertyName, static json => new TElement( json ) );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement>? TryGetOwnerInfoResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray( propertyName, static json => new TElement( json ) );
}
