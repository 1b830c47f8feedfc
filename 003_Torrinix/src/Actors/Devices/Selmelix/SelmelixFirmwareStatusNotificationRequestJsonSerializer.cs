/*
 * Adds JsonElement extension methods that build SelmelixFirmwareStatusNotificationRequest from
 * JSON. The one-argument overload calls the record's internal JSON constructor. Every other
 * overload passes that same method as a delegate to the generic object and array helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

using static Torrinix.Text.Json.JsonElementExtensions;

namespace Torrinix.Actors.Devices.Selmelix
{
  public static class SelmelixFirmwareStatusNotificationRequestJsonSerializer
  {

    /// <summary>
    /// Treats the element itself as the request object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixFirmwareStatusNotificationRequest GetSelmelixFirmwareStatusNotificationRequest(this JsonElement element) => new (element);

    /// <summary>
    /// Reads the named property as a request, through GetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixFirmwareStatusNotificationRequest GetSelmelixFirmwareStatusNotificationRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixFirmwareStatusNotificationRequest);

    /// <summary>
    /// Uses TryGetObject and returns a nullable result, for a property that may be absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixFirmwareStatusNotificationRequest? TryGetSelmelixFirmwareStatusNotificationRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixFirmwareStatusNotificationRequest);

    /// <summary>
    /// Parses each item of an array element into a request.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixFirmwareStatusNotificationRequest> GetSelmelixFirmwareStatusNotificationRequestArray(this JsonElement element) => element.GetObjectArray(GetSelmelixFirmwareStatusNotificationRequest);

    /// <summary>
    /// Reads the named property as an array of requests.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixFirmwareStatusNotificationRequest> GetSelmelixFirmwareStatusNotificationRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixFirmwareStatusNotificationRequest);

    /// <summary>
    /// Array form of the Try lookup, returning a nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixFirmwareStatusNotificationRequest>? TryGetSelmelixFirmwareStatusNotificationRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixFirmwareStatusNotificationRequest);

  }
}
