/*
 * Reads ActorRole values from JSON by checking the "r" string of an object and passing the element
 * to the reader of the matching concrete role, so callers get the right subtype without naming it.
 * The single-element dispatcher does the work. The property, optional-property and array overloads
 * hand it as a static lambda to the generic helpers of Torrinix.Text.Json.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Edges;

public static class ActorRoleJsonSerializer
{
    public static ActorRole GetActorRole(this JsonElement element)
    {
        // A missing or null "r" becomes an empty string, matches no case and throws. Each case
        // text must equal what the subtype's Relationship returns, as "Actors/Administrator" does
        // for Administrator. The message reads "r" again, so a null value shows as nothing between
        // the quotes.
        return (element.GetString("r") ?? string.Empty) switch
               {
                   "Actors/Administrator" => element.GetAdministrator(),
                   "Actors/Contributor"   => element.GetContributor(),
                   "Actors/Device"        => element.GetDevice(),
                   "Actors/Reader"        => element.GetReader(),
                   "Actors/ValidUser"     => element.GetValidUser(),
                   _                      => throw new JsonException("Invalid virtual discriminator: '" + element.GetString("r") + "'.")
               };
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActorRole GetActorRole(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName,
            static element => element.GetActorRole());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActorRole? TryGetActorRole(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName,
            static element => element.GetActorRole());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActorRole> GetActorRoleArray(this JsonElement
            element)
    {
        return element.GetObjectArray(static element => element.GetActorRole());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActorRole> GetActorRoleArray(this JsonElement
            element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName,
            static element => element.GetActorRole());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActorRole>? TryGetActorRoleArray(this
        JsonElement element,
        string propertyName)
    {
        return element.TryGetObjectArray(propertyName,
            static element => element.GetActorRole());
    }
}
