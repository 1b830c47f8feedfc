using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// JSON serializers for <see cref="SelmelixStatusUpdateResponse"/>.
/// </summary>
public static class SelmelixStatusUpdateResponseJsonSerializer
{
    
    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="SelmelixStatusUpdateResponse"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStatusUpdateResponse GetSelmelixStatusUpdateResponse(this JsonElement element) => new SelmelixStatusUpdateResponse(element);
    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="SelmelixStatusUpdateResponse"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStatusUpdateResponse GetSelmelixStatusUpdateResponse(this JsonElement element, string propertyName) => element.GetObject<SelmelixStatusUpdateResponse>(propertyName, GetSelmelixStatusUpdateResponse);
    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="SelmelixStatusUpdateResponse"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStatusUpdateResponse? TryGetSelmelixStatusUpdateResponse(this JsonElement element, string propertyName) => element.TryGetObject<SelmelixStatusUpdateResponse>(propertyName, GetSelmelixStatusUpdateResponse);
    /// <summary>
    /// Deserializing a given UTF8 text as array of <see cref="SelmelixStatusUpdateResponse"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStatusUpdateResponse> GetSelmelixStatusUpdateResponseArray(this JsonElement element) => element.GetObjectArray<SelmelixStatusUpdateResponse>(GetSelmelixStatusUpdateResponse);
    /// <summary>
    /// Deserializing a given UTF8 text as array of <see cref="SelmelixStatusUpdateResponse"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStatusUpdateResponse> GetSelmelixStatusUpdateResponseArray(this JsonElement element, string propertyName) => element.GetObjectArray<SelmelixStatusUpdateResponse>(propertyName, GetSelmelixStatusUpdateResponse);
    /// <summary>
    /// Deserializing a given UTF8 text as array of <see cref="SelmelixStatusUpdateResponse"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStatusUpdateResponse>? TryGetSelmelixStatusUpdateResponseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<SelmelixStatusUpdateResponse>(propertyName, GetSelmelixStatusUpdateResponse);
}
