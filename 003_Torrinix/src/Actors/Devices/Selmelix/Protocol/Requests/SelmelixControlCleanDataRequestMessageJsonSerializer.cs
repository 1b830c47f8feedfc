/*
 * Extension methods that parse SelmelixControlCleanDataRequestMessage from JSON. The parameterless
 * GetSelmelixControlCleanDataRequestMessage builds the message through the internal JSON
 * constructor, which reads the "request" property. The named-property and array overloads pass
 * that method as the factory to GetObject, TryGetObject, GetObjectArray and TryGetObjectArray.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;


using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixControlCleanDataRequestMessageJsonSerializer
{
    // Single Constructor/Factory
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequestMessage GetSelmelixControlCleanDataRequestMessage(this JsonElement element) => new SelmelixControlCleanDataRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequestMessage GetSelmelixControlCleanDataRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixControlCleanDataRequestMessage);

    /// <summary>
    /// Returns a nullable result, unlike the Get overload with propertyName; handling of an absent
    /// property is up to TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequestMessage? TryGetSelmelixControlCleanDataRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixControlCleanDataRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataRequestMessage> GetSelmelixControlCleanDataRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetSelmelixControlCleanDataRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataRequestMessage> GetSelmelixControlCleanDataRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixControlCleanDataRequestMessage);

    /// <summary>
    /// Looks up propertyName and converts each array item through the same factory; the result type
    /// is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataRequestMessage>? TryGetSelmelixControlCleanDataRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixControlCleanDataRequestMessage);

}
