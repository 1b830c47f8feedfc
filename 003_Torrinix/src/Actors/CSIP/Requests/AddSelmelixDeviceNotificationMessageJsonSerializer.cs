using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
namespace Torrinix.Actors.CSIP.Requests;
/// <summary>
/// JSON readers for AddSelmelixDeviceNotificationMessage, with Try variants that return null in
/// place of an absent property.
/// </summary>
public static class AddSelmelixDeviceNotificationMessageJsonSerializer
{
    /// <summary>
    /// Gets an instance of <see cref="AddSelmelixDeviceNotificationMessage" /> from its <see cref="JsonElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceNotificationMessage GetAddSelmelixDeviceNotificationMessage(this JsonElement element)
    {
        // Calls the internal JSON constructor, which is reachable only from this assembly.
        return new AddSelmelixDeviceNotificationMessage(element);
    }

    /// <summary>
    /// Gets an instance of <see cref="AddSelmelixDeviceNotificationMessage" /> from its <see cref="JsonElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceNotificationMessage GetAddSelmelixDeviceNotificationMessage(this JsonElement element, string propertyName)
    {
        // The single-element overload is passed in as the reader for the named property's value.
        return element.GetObject(propertyName, GetAddSelmelixDeviceNotificationMessage);
    }

    /// <summary>
    /// Gets an instance of <see cref="AddSelmelixDeviceNotificationMessage" /> from its <see cref="JsonElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceNotificationMessage? TryGetAddSelmelixDeviceNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetAddSelmelixDeviceNotificationMessage);
    }

    /// <summary>
    /// Gets an instance of <see cref="IReadOnlyList{T}" /> from its <see cref="JsonElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceNotificationMessage> GetAddSelmelixDeviceNotificationMessageArray(this JsonElement element)
    {
        // The null-forgiving operator only tells the compiler the result is non-null; it performs
        // no check.
        return element.GetObjectArray(GetAddSelmelixDeviceNotificationMessage)!;
    }

    /// <summary>
    /// Gets an instance of <see cref="IReadOnlyList{T}" /> from its <see cref="JsonElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceNotificationMessage> GetAddSelmelixDeviceNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetAddSelmelixDeviceNotificationMessage)!;
    }

    /// <summary>
    /// Gets an instance of <see cref="IReadOnlyList{T}" /> from its <see cref="JsonElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceNotificationMessage>? TryGetAddSelmelixDeviceNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetAddSelmelixDeviceNotificationMessage);
    }

}
