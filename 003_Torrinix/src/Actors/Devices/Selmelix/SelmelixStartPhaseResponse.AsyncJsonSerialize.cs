/*
 * The JSON readers all lead back to the internal constructor that reads the "status" property.
 * Named-property and array forms pass the single-element reader to the shared helpers as a static
 * lambda.
 */
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// JSON extension readers for SelmelixStartPhaseResponse, in the same pattern as the other
/// generated readers.
/// </summary>
public static class SelmelixStartPhaseResponseJsonSerializer
{
    /// <summary>
    /// A plain wrapper over new(element), inlined at call sites.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseResponse GetSelmelixStartPhaseResponse(this JsonElement element)
        => new(element);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseResponse GetSelmelixStartPhaseResponse(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static e => e.GetSelmelixStartPhaseResponse());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseResponse? TryGetSelmelixStartPhaseResponse(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static e => e.GetSelmelixStartPhaseResponse());

    /// <summary>
    /// The ! asserts a non-null list without checking at run time.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseResponse> GetSelmelixStartPhaseResponseArray(this JsonElement element)
        => element.GetObjectArray(static e => e.GetSelmelixStartPhaseResponse())!;
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseResponse> GetSelmelixStartPhaseResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static e => e.GetSelmelixStartPhaseResponse());
    /// <summary>
    /// Returns null rather than a list when the Try helper finds nothing to read, as its nullable
    /// return shows.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseResponse>? TryGetSelmelixStartPhaseResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static e => e.GetSelmelixStartPhaseResponse());
}
