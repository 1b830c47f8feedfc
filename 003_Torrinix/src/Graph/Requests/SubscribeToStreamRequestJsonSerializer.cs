/*
 * Extension methods that turn JsonElement values into SubscribeToStreamRequest instances, one at a
 * time or as lists. Only the parameterless GetSubscribeToStreamRequest constructs a request
 * directly. Every other method passes it as the factory to a generic helper from
 * Torrinix.Text.Json, which finds the named property or walks an array and applies the factory.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests;

public static class SubscribeToStreamRequestJsonSerializer
{
    /// <summary>
    /// Create a <see cref="SubscribeToStreamRequest"/> from a <see cref="JsonElement"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SubscribeToStreamRequest GetSubscribeToStreamRequest(this JsonElement element)
    {
        // Gives callers outside the assembly access to the internal JSON constructor, which reads
        // isRewindable with a Try reader and subscribe with a plain one.
        return new SubscribeToStreamRequest(element);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SubscribeToStreamRequest GetSubscribeToStreamRequest(
        this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSubscribeToStreamRequest);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SubscribeToStreamRequest TryGetSubscribeToStreamRequest(
        this JsonElement element, string propertyName)
    {
        // Differs from the Get overload only in calling TryGetObject, so any handling of an absent
        // property comes from that helper.
        return element.TryGetObject(propertyName, GetSubscribeToStreamRequest);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SubscribeToStreamRequest> GetSubscribeToStreamRequestArray(
        this JsonElement element)
    {
        return element.GetObjectArray(GetSubscribeToStreamRequest);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SubscribeToStreamRequest> GetSubscribeToStreamRequestArray(
        this JsonElement element, string propertyName)
    {
        // Differs from the parameterless array method only in first selecting the named property.
        return element.GetObjectArray(propertyName, GetSubscribeToStreamRequest);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SubscribeToStreamRequest> TryGetSubscribeToStreamRequestArray(
        this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetSubscribeToStreamRequest);
    }
}
