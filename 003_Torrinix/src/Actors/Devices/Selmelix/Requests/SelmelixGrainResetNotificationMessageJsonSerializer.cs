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
public static class SelmelixGrainResetNotificationMessageJsonSerializer
{
    /// <summary>
    /// Deserializes a SelmelixGrainResetNotificationMessage from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement to deserialize.</param>    
    /// <returns>Returns a new SelmelixGrainResetNotificationMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetNotificationMessage GetSelmelixGrainResetNotificationMessage(this JsonElement element)
    {
        // Hands the element to the internal JSON constructor, which reads every field through the
        // base NotificationMessage.
        return new (element);
    }
    /// <summary>
    /// Deserializes a SelmelixGrainResetNotificationMessage from a JsonElement at a specified propertyName.
    /// </summary>
    /// <param name="element">The JsonElement to search within.</param>
    /// <param name="propertyName">The search propertyName</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetNotificationMessage GetSelmelixGrainResetNotificationMessage(this JsonElement element, string propertyName)
    {
        // Reads the named property as a notification object; a missing property is handled by
        // GetObject, not here.
        return element.GetObject(propertyName, static element => element.GetSelmelixGrainResetNotificationMessage());
    }
    /// <summary>
    /// Tries to deserialize a SelmelixGrainResetNotificationMessage from a JsonElement at a specified propertyName.
    /// </summary>
    /// <param name="element">The JsonElement to search within.</param>
    /// <param name="propertyName">The search propertyName</param>
    /// <returns>Returns the deserialized SelmelixGrainResetNotificationMessage if it exists, None otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetNotificationMessage TryGetSelmelixGrainResetNotificationMessage(this JsonElement element, string propertyName)
    {
        // Try form: an absent property yields TryGetObject's fallback rather than failing.
        return element.TryGetObject(propertyName, static element => element.GetSelmelixGrainResetNotificationMessage());
    }
    /// <summary>
    /// Deserializes a IReadOnlyList&lt;SelmelixGrainResetNotificationMessage&gt; from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement to search within.</param>
    /// <returns>An IReadOnlyList&lt;SelmelixGrainResetNotificationMessage&gt;.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetNotificationMessage> GetSelmelixGrainResetNotificationMessageArray(this JsonElement element)
    {
        // Reads each array item with the single-object reader; an empty array gives an empty list.
        return element.GetObjectArray(static element => element.GetSelmelixGrainResetNotificationMessage());
    }
    /// <summary>
    /// Deserializes a IReadOnlyList&lt;SelmelixGrainResetNotificationMessage&gt; from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement to search within.</param>
    /// <param name="propertyName">The search name</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetNotificationMessage> GetSelmelixGrainResetNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Reads the array under the named property, keeping the order of the JSON array.
        return element.GetObjectArray(propertyName, static element => element.GetSelmelixGrainResetNotificationMessage());
    }
    /// <summary>
    /// Tries to deserialize a IReadOnlyList&lt;SelmelixGrainResetNotificationMessage&gt; from a JsonElement.
    /// </summary>
    /// <param name="element">The JsonElement to search within.</param>
    /// <param name="propertyName">The search name</param>
    /// <returns>Returns the IReadOnlyList&lt;SelmelixGrainResetNotificationMessage&gt; if it exists, None otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetNotificationMessage> TryGetSelmelixGrainResetNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Try form of the keyed array read; absence is resolved by TryGetObjectArray.
        return element.TryGetObjectArray(propertyName, static element => element.GetSelmelixGrainResetNotificationMessage());
    }
}
