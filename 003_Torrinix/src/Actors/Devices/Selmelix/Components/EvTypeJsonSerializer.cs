/*
 * Extension methods that read EvType values stored as JSON strings, forwarding each call to a
 * generic string-enum helper with EvType as its type argument.
 */
namespace Torrinix.Actors.Devices.Selmelix.Components;

public static class EvTypeJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvType GetEvType(this JsonElement element) => element.GetStringEnum<EvType>();
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvType GetEvType(this JsonElement element, string propertyName) => element.GetStringEnum<EvType>(propertyName);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvType? TryGetEvType(this JsonElement element, string propertyName) => element.TryGetStringEnum<EvType>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvType> GetEvTypeArray(this JsonElement element) => element.GetStringEnumArray<EvType>();
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvType> GetEvTypeArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<EvType>(propertyName);
    /// <summary>
    /// Returns a non-nullable list, unlike the nullable result of the single-value TryGetEvType.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvType> TryGetEvTypeArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<EvType>(propertyName);
}
