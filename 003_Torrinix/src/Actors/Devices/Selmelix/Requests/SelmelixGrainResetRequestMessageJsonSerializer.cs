using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix.Requests;
/// <summary>
/// Trigger that resets the latched alarm status(es) for a grain to
/// a state of the underlying voltage. Any grain that does not ha
/// any alarms will remain in its current state. Each grain handles
/// the reset by storing a SelmelixAlarmBase event representing the current state of
/// the Voltage. Resets only happen while the system voltage is being monitored.
/// </summary>
public static class SelmelixGrainResetRequestMessageJsonSerializer
{
    /// <summary>
    /// Deserializes a SelmelixGrainResetRequestMessage from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement to deserialize.</param>    
    /// <returns>Returns a new SelmelixGrainResetRequestMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequestMessage GetSelmelixGrainResetRequestMessage(this JsonElement element)
    {
        // The JSON constructor does the reading; this wrapper only lets the helpers below take it
        // as a static lambda, so no closure is allocated per call.
        return new (element);
    }
    /// <summary>
    /// Deserializes a SelmelixGrainResetRequestMessage from a JsonElement at a specified propertyName.
    /// </summary>
    /// <param name="element">The JsonElement to search within.</param>
    /// <param name="propertyName">The search propertyName</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequestMessage GetSelmelixGrainResetRequestMessage(this JsonElement element, string propertyName)
    {
        // Reads the named property as an object; how a missing or null property is handled is left
        // to GetObject, unlike the Try variant below.
        return element.GetObject(propertyName, static element => element.GetSelmelixGrainResetRequestMessage());
    }
    /// <summary>
    /// Tries to deserialize a SelmelixGrainResetRequestMessage from a JsonElement at a specified propertyName.
    /// </summary>
    /// <param name="element">The JsonElement to search within.</param>
    /// <param name="propertyName">The search propertyName</param>
    /// <returns>Returns the deserialized SelmelixGrainResetRequestMessage if it exists, None otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequestMessage TryGetSelmelixGrainResetRequestMessage(this JsonElement element, string propertyName)
    {
        // Same lookup as the overload above, but through TryGetObject, so an absent property goes
        // to the helper's fallback result instead of its failure path.
        return element.TryGetObject(propertyName, static element => element.GetSelmelixGrainResetRequestMessage());
    }
    /// <summary>
    /// Deserializes a IReadOnlyList&lt;SelmelixGrainResetRequestMessage&gt; from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement to search within.</param>
    /// <returns>An IReadOnlyList&lt;SelmelixGrainResetRequestMessage&gt;.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetRequestMessage> GetSelmelixGrainResetRequestMessageArray(this JsonElement element)
    {
        // Each array item is read through the single-object reader, so every entry must itself be
        // a JSON object shaped like a reset request.
        return element.GetObjectArray(static element => element.GetSelmelixGrainResetRequestMessage());
    }
    /// <summary>
    /// Deserializes a IReadOnlyList&lt;SelmelixGrainResetRequestMessage&gt; from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement to search within.</param>
    /// <param name="propertyName">The search name</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetRequestMessage> GetSelmelixGrainResetRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Reads the array held under the named property; an empty JSON array gives an empty list,
        // one entry per item, in order.
        return element.GetObjectArray(propertyName, static element => element.GetSelmelixGrainResetRequestMessage());
    }
    /// <summary>
    /// Tries to deserialize a IReadOnlyList&lt;SelmelixGrainResetRequestMessage&gt; from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement to search within.</param>
    /// <param name="propertyName">The search name</param>
    /// <returns>Returns the IReadOnlyList&lt;SelmelixGrainResetRequestMessage&gt; if it exists, None otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetRequestMessage> TryGetSelmelixGrainResetRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Try form of the array read; an absent property follows TryGetObjectArray's fallback
        // rather than failing.
        return element.TryGetObjectArray(propertyName, static element => element.GetSelmelixGrainResetRequestMessage());
    }
}
