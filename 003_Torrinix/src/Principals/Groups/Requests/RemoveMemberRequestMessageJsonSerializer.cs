/*
 * Extension methods turn JsonElement values into RemoveMemberRequestMessage instances, one at a
 * time or as lists. The single-element reader calls the internal JSON constructor. Every other
 * method passes that reader as a delegate to the shared GetObject, TryGetObject, GetObjectArray or
 * TryGetObjectArray helper, along with the property name when one is given.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Groups.Requests;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public static  class RemoveMemberRequestMessageJsonSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberRequestMessage GetRemoveMemberRequestMessage(this JsonElement element ) => new RemoveMemberRequestMessage(element);
    /// <summary>
    /// The value under propertyName reaches the single-element reader, not element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberRequestMessage GetRemoveMemberRequestMessage(this JsonElement element, string  propertyName  ) => element.GetObject(propertyName, GetRemoveMemberRequestMessage);
    /// <summary>
    /// Same lookup as the method above, but the result type is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberRequestMessage? TryGetRemoveMemberRequestMessage(this JsonElement element, string  propertyName) => element.TryGetObject(propertyName,GetRemoveMemberRequestMessage);

    /// <summary>
    /// Element itself is read as the array, with no property lookup first.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveMemberRequestMessage> GetRemoveMemberRequestMessageArray(this JsonElement element ) => element.GetObjectArray( GetRemoveMemberRequestMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveMemberRequestMessage> GetRemoveMemberRequestMessageArray(this JsonElement element, string  propertyName  ) => element.GetObjectArray( propertyName, GetRemoveMemberRequestMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveMemberRequestMessage>? TryGetRemoveMemberRequestMessageArray(this JsonElement element, string  propertyName) => element.TryGetObjectArray(propertyName, GetRemoveMemberRequestMessage);


}
