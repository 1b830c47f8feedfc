/*
 * Extension methods that build SelmelixResetNotificationMessage values from JSON by passing static
 * constructor lambdas to the GetObject and GetObjectArray helper family. They read either from the
 * element itself or from a named property. The message's JSON constructor is internal, so outside
 * its assembly these methods are the way to read one. Each method is a one-line forwarder marked
 * for aggressive inlining.
 */
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixResetNotificationMessageJsonSerializer
{
    

    /// <summary>
    /// Use when element is the notification object itself, such as an item already taken from an
    /// array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixResetNotificationMessage GetSelmelixResetNotificationMessage(this System.Text.Json.JsonElement element)
    {
        return new SelmelixResetNotificationMessage(element);
    }

    /// <summary>
    /// Reads the notification stored under propertyName of element. The static lambda captures
    /// nothing, so no closure is allocated per call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixResetNotificationMessage GetSelmelixResetNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, static e => new SelmelixResetNotificationMessage(e));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixResetNotificationMessage? TryGetSelmelixResetNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static e => new SelmelixResetNotificationMessage(e));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixResetNotificationMessage> GetSelmelixResetNotificationMessageArray(this System.Text.Json.JsonElement element)
    {
        return element.GetObjectArray(static e => new SelmelixResetNotificationMessage(e));
    }

    /// <summary>
    /// Reads a list stored under propertyName. The Try form below has a nullable return type that
    /// callers must check.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixResetNotificationMessage> GetSelmelixResetNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static e => new SelmelixResetNotificationMessage(e));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixResetNotificationMessage>? TryGetSelmelixResetNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static e => new SelmelixResetNotificationMessage(e));
    }

}
