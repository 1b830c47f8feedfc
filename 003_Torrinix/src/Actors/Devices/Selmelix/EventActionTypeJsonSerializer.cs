/*
 * Reads EventActionType values out of a JsonElement by handing EventActionType as the type
 * argument to the generic string-enum helpers, so how the enum maps to and from text is decided
 * entirely by those helpers. Overloads without a property name read the element itself, while
 * those with one read the named property. The Try variants call the TryGet helpers and return
 * their result unchanged.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix;

public static class EventActionTypeJsonSerializer
{
    /// <summary>
    /// AggressiveInlining asks the JIT to inline these one-line wrappers, so calling one costs
    /// about the same as calling the generic helper directly.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EventActionType GetEventActionType( this JsonElement element )
    {
        return element.GetStringEnum<EventActionType>();
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EventActionType GetEventActionType( this JsonElement element, string propertyName )
    {
        return element.GetStringEnum<EventActionType>( propertyName );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EventActionType? TryGetEventActionType( this JsonElement element, string propertyName )
    {
        return element.TryGetStringEnum<EventActionType>( propertyName );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EventActionType> GetEventActionTypeArray( this JsonElement element )
    {
        return element.GetStringEnumArray<EventActionType>();
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EventActionType> GetEventActionTypeArray( this JsonElement element, string propertyName )
    {
        return element.GetStringEnumArray<EventActionType>( propertyName );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EventActionType> TryGetEventActionTypeArray( this JsonElement element, string propertyName )
    {
        return element.TryGetStringEnumArray<EventActionType>( propertyName );
    }
}
