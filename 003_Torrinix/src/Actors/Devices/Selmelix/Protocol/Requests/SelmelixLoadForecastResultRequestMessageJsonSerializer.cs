/*
 * Extension methods that turn JsonElement values into SelmelixLoadForecastResultRequestMessage
 * instances, one or many, taken either from the element itself or from a named property. Every
 * overload routes through the single-element method, which calls the message's JSON constructor,
 * so all parsing rules live in that constructor.
 */
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// JSON serialization extension methods for <see cref="SelmelixLoadForecastResultRequestMessage"/>.
/// </summary>
public static class SelmelixLoadForecastResultRequestMessageJsonSerializer
{
    /// <summary>
    /// Builds the message from the element itself. The new expression never yields null, even
    /// though the signature allows it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequestMessage? GetSelmelixLoadForecastResultRequestMessage(this global::System.Text.Json.JsonElement element)
        => new(element);

    /// <summary>
    /// Looks up the named property and passes its element to the method above through GetObject.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequestMessage? GetSelmelixLoadForecastResultRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject<SelmelixLoadForecastResultRequestMessage>(propertyName, GetSelmelixLoadForecastResultRequestMessage);


    /// <summary>
    /// Nullable lookup. Which inputs produce null is decided by TryGetObject.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequestMessage? TryGetSelmelixLoadForecastResultRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSelmelixLoadForecastResultRequestMessage);


    /// <summary>
    /// Applies the single-element parser to each item of the array element.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SelmelixLoadForecastResultRequestMessage?> GetSelmelixLoadForecastResultRequestMessageArray(this global::System.Text.Json.JsonElement element)
        => element.GetObjectArray(GetSelmelixLoadForecastResultRequestMessage);

    /// <summary>
    /// Does the same as above for the array held under the named property.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SelmelixLoadForecastResultRequestMessage?> GetSelmelixLoadForecastResultRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSelmelixLoadForecastResultRequestMessage);

    /// <summary>
    /// Nullable counterpart that goes through TryGetObjectArray.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SelmelixLoadForecastResultRequestMessage?>? TryGetSelmelixLoadForecastResultRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixLoadForecastResultRequestMessage);
}
