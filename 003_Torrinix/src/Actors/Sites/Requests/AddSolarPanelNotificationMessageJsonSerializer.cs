using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Graph;
// ReSharper disable once RedundantUsingDirective

namespace Torrinix.Actors.Sites.Requests;

/* Auto-generated for JSON */
public static class AddSolarPanelNotificationMessageJsonSerializer
{

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" />
    /// </summary>
    /// <param name="element"> </param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSolarPanelNotificationMessage GetAddSolarPanelNotificationMessage(this JsonElement element)
    {
        // The element must be the notification object itself; its fields are read by the base
        // constructor.
        return new AddSolarPanelNotificationMessage(element);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" />
    /// </summary>
    /// <param name="element"> </param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSolarPanelNotificationMessage GetAddSolarPanelNotificationMessage(this JsonElement element, string propertyName)
    {
        // The value of the named property is passed to the single-element overload.
        return element.GetObject(propertyName,  GetAddSolarPanelNotificationMessage);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" /> if the value is not missing or null.
    /// </summary>
    /// <param name="element"> </param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSolarPanelNotificationMessage? TryGetAddSolarPanelNotificationMessage(this JsonElement element, string propertyName)
    {
        // Missing or null properties give null instead of a notification.
        return element.TryGetObject(propertyName, GetAddSolarPanelNotificationMessage);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" />[]
    /// </summary>
    /// <param name="element"> </param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSolarPanelNotificationMessage> GetAddSolarPanelNotificationMessageArray(this JsonElement element)
    {
        // Every item must be a notification object; an empty array gives an empty list.
        return element.GetObjectArray(GetAddSolarPanelNotificationMessage);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" />[]
    /// </summary>
    /// <param name="element"> </param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSolarPanelNotificationMessage> GetAddSolarPanelNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Reads the named property as an array, item by item, through the single-element overload.
        return element.GetObjectArray(propertyName, GetAddSolarPanelNotificationMessage);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" />[] if the value is not missing or null.
    /// </summary>
    /// <param name="element"> </param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSolarPanelNotificationMessage>? TryGetAddSolarPanelNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Null means the property was missing or null, which is distinct from an empty list.
        return element.TryGetObjectArray(propertyName, GetAddSolarPanelNotificationMessage);
    }
}
