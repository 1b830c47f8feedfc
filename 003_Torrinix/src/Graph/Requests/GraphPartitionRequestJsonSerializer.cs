/*
 * Extension methods that turn JsonElement values into GraphPartitionRequest instances, one at a
 * time or as lists. Only the parameterless GetGraphPartitionRequest constructs a request directly.
 * Every other method passes it as the factory to a generic helper from Torrinix.Text.Json, which
 * finds the named property or walks an array and applies the factory.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests;

public static class GraphPartitionRequestJsonSerializer
{
    /// <summary>
    /// Create a <see cref="GraphPartitionRequest"/> from a <see cref="JsonElement"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphPartitionRequest GetGraphPartitionRequest(this JsonElement element)
    {
        // Gives callers outside the assembly access to the internal JSON constructor. The
        // constructor reads the inherited fields and then "tpk".
        return new GraphPartitionRequest(element);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphPartitionRequest GetGraphPartitionRequest(
        this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetGraphPartitionRequest);
    }
    
    /// <summary>
    /// Differs from the Get overload only in calling TryGetObject, so any handling of an absent
    /// property comes from that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphPartitionRequest TryGetGraphPartitionRequest(
        this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetGraphPartitionRequest);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphPartitionRequest> GetGraphPartitionRequestArray(
        this JsonElement element)
    {
        return element.GetObjectArray(GetGraphPartitionRequest);
    }
    
    /// <summary>
    /// Differs from the parameterless array method only in first selecting the named property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphPartitionRequest> GetGraphPartitionRequestArray(
        this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetGraphPartitionRequest);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphPartitionRequest> TryGetGraphPartitionRequestArray(
        this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetGraphPartitionRequest);
    }
}
