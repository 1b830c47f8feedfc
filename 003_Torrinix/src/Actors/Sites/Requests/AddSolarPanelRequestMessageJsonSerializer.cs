using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Graph;
// ReSharper disable once RedundantUsingDirective

namespace Torrinix.Actors.Sites.Requests;

/* Auto-generated for JSON */
public static class AddSolarPanelRequestMessageJsonSerializer
{

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" />
    /// </summary>
    /// <param name="element"> </param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSolarPanelRequestMessage GetAddSolarPanelRequestMessage(this JsonElement element)
    {
        // Builds the message straight from this element, so the element must already be the
        // message object itself and not its parent.
        return new AddSolarPanelRequestMessage(element);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" />
    /// </summary>
    /// <param name="element"> </param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSolarPanelRequestMessage GetAddSolarPanelRequestMessage(this JsonElement element, string propertyName)
    {
        // Looks up the named property and hands its value to the single-element overload above, so
        // the property holds the message rather than wrapping it.
        return element.GetObject(propertyName,  GetAddSolarPanelRequestMessage);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" /> if the value is not missing or null.
    /// </summary>
    /// <param name="element"> </param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSolarPanelRequestMessage? TryGetAddSolarPanelRequestMessage(this JsonElement element, string propertyName)
    {
        // Same lookup as the non-Try overload, but returns null when the property is missing or
        // null instead of treating that as a required value.
        return element.TryGetObject(propertyName, GetAddSolarPanelRequestMessage);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" />[]
    /// </summary>
    /// <param name="element"> </param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSolarPanelRequestMessage> GetAddSolarPanelRequestMessageArray(this JsonElement element)
    {
        // Each array item is read by the single-element overload, so every item must be a message
        // object; an empty array gives an empty list.
        return element.GetObjectArray(GetAddSolarPanelRequestMessage);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" />[]
    /// </summary>
    /// <param name="element"> </param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSolarPanelRequestMessage> GetAddSolarPanelRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Reads the named property as an array and maps each item through the single-element
        // overload.
        return element.GetObjectArray(propertyName, GetAddSolarPanelRequestMessage);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" />[] if the value is not missing or null.
    /// </summary>
    /// <param name="element"> </param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSolarPanelRequestMessage>? TryGetAddSolarPanelRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Returns null for a missing or null property, which lets callers tell it apart from an
        // empty array, which gives an empty list.
        return element.TryGetObjectArray(propertyName, GetAddSolarPanelRequestMessage);
    }
}
