/*
 * Reads GetVariableData values out of JsonElement trees. The one-argument GetGetVariableData calls
 * the internal JSON constructor directly. Every other method hands that overload, as a delegate,
 * to a Torrinix.Text.Json helper that finds the named property or walks the array and applies the
 * delegate to each object it finds.
 */
using System.Text.Json;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class GetVariableDataJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableData GetGetVariableData(this JsonElement element) => new GetVariableData(element);

    /// <summary>
    /// The method group resolves to the single-argument overload above, so named lookups and array
    /// lookups all end in the same constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableData GetGetVariableData(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetGetVariableData);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableData TryGetGetVariableData(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetGetVariableData);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableData> GetGetVariableDataArray(this JsonElement element) => element.GetObjectArray(GetGetVariableData);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableData> GetGetVariableDataArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetGetVariableData);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableData> TryGetGetVariableDataArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetGetVariableData);
}
