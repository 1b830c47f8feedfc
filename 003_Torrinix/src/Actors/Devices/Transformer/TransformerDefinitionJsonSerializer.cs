/*
 * Extension methods that turn JsonElement content into TransformerDefinition records, one at a
 * time or as lists. The element-only overload calls the internal JSON constructor. Every other
 * overload passes that overload as the per-item factory to a shared helper, so all parsing runs
 * through one constructor.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Transformer;

public static class TransformerDefinitionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransformerDefinition GetTransformerDefinition(this JsonElement element)
    {
        return new TransformerDefinition(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransformerDefinition GetTransformerDefinition(this JsonElement element, string propertyName)
    {
        // The Get and TryGet forms differ only in which helper they call, and that helper decides
        // how a missing property is handled.
        return element.GetObject(propertyName, GetTransformerDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransformerDefinition TryGetTransformerDefinition(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetTransformerDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransformerDefinition> GetTransformerDefinitionArray(this JsonElement element)
    {
        // Only the factory is supplied here, while iterating the items and building the list
        // happen inside the helper.
        return element.GetObjectArray(GetTransformerDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransformerDefinition> GetTransformerDefinitionArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetTransformerDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransformerDefinition> TryGetTransformerDefinitionArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetTransformerDefinition);
    }
}
