/*
 * Turns System.Text.Json elements into DeviceDetailsResponseMessage values through the message's
 * internal JSON constructor, which reads the "result" property itself. The methods differ only in
 * where the object or array is taken from: the element itself or one of its named properties.
 */
namespace Torrinix.Actors.Devices.Selmelix.Responses;

using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using static Torrinix.Text.Json.JsonElementExtensions;
using TElement = DeviceDetailsResponseMessage;

public static class DeviceDetailsResponseMessageJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement GetDeviceDetailsResponseMessage(this JsonElement element)
        => new( element );

    /// <summary>
    /// Builds the message from the named property's value; the static lambda avoids a closure
    /// allocation on each call.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement GetDeviceDetailsResponseMessage(this JsonElement element, string propertyName)
        => element.GetObject( propertyName, static json => new TElement( json ) );

    /// <summary>
    /// The nullable return means callers must handle a null instead of a message.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement? TryGetDeviceDetailsResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject( propertyName, static json => new TElement( json ) );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement> GetDeviceDetailsResponseMessageArray(this JsonElement element)
        => element.GetObjectArray( static json => new TElement( json ) );

    /// <summary>
    /// Takes the named property as the array and builds one message per object in it.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement> GetDeviceDetailsResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray( propertyName, static json => new TElement( json ) );

    /// <summary>
    /// The nullable list lets an absent array come back as null rather than an empty list.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement>? TryGetDeviceDetailsResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray( propertyName, static json => new TElement( json ) );
}
