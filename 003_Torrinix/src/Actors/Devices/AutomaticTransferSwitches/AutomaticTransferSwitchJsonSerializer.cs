/*
 * Extension methods on JsonElement that build AutomaticTransferSwitch records.
 * GetAutomaticTransferSwitch(element) is the single element-to-record converter, and the property
 * and array overloads pass it to the shared GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers. Get overloads return non-nullable results, while the Try overloads
 * have nullable return types. The controller reader is internal, so only this assembly can create
 * controller records from JSON.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

public static class AutomaticTransferSwitchJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch GetAutomaticTransferSwitch(this JsonElement element)
        => new AutomaticTransferSwitch(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch GetAutomaticTransferSwitch(this JsonElement element,
        string propertyName)
        => element.GetObject(propertyName, GetAutomaticTransferSwitch);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch? TryGetAutomaticTransferSwitch(this JsonElement element,
        string propertyName)
        => element.TryGetObject(propertyName, GetAutomaticTransferSwitch);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AutomaticTransferSwitch> GetAutomaticTransferSwitchArray(this JsonElement element)
        => element.GetObjectArray(GetAutomaticTransferSwitch);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AutomaticTransferSwitch> GetAutomaticTransferSwitchArray(this JsonElement element,
        string propertyName)
        => element.GetObjectArray(propertyName, GetAutomaticTransferSwitch);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AutomaticTransferSwitch>? TryGetAutomaticTransferSwitchArray(this JsonElement element,
        string propertyName)
        => element.TryGetObjectArray(propertyName, GetAutomaticTransferSwitch);


    /// <summary>
    /// Target-typed new takes AutomaticTransferSwitchController from the return type and reaches
    /// its internal JSON constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static AutomaticTransferSwitchController GetAutomaticTransferSwitchController(this JsonElement element)
        => new(element);
}
