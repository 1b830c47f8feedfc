/*
 * Turns JsonElement values into AddSelmelixDeviceRequestMessage objects, either one at a time,
 * from a named property, or as read-only lists. Every overload ends in the first one, which passes
 * the element to the message's internal JSON constructor. The other overloads give that call as a
 * static lambda to the shared GetObject, TryGetObject, GetObjectArray and TryGetObjectArray
 * helpers, and those helpers decide how the property or array is located.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Extension methods that build AddSelmelixDeviceRequestMessage instances from JsonElement values
/// through the internal JSON constructor.
/// </summary>
public static class AddSelmelixDeviceRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequestMessage GetAddSelmelixDeviceRequestMessage(this JsonElement element)
    {
        // The constructor reads the payload from the element's "request" property and leaves the
        // rest of the fields to the RequestMessage base.
        return new AddSelmelixDeviceRequestMessage(in element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequestMessage GetAddSelmelixDeviceRequestMessage(this JsonElement element, string propertyName)
    {
        // The ! only tells nullable analysis that the result is non-null and adds no runtime
        // check; the lambda is static, so it captures no state.
        return element.GetObject(propertyName, allocator: static e => e.GetAddSelmelixDeviceRequestMessage()!);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequestMessage TryGetAddSelmelixDeviceRequestMessage(this JsonElement element, string propertyName)
    {
        // Unlike the Get overloads, this lambda has no !, so nullable analysis can still see a
        // possibly absent result.
        return element.TryGetObject(propertyName, allocator: static e => e.GetAddSelmelixDeviceRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequestMessage> GetAddSelmelixDeviceRequestMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(allocator: static e => e.GetAddSelmelixDeviceRequestMessage()!);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequestMessage> GetAddSelmelixDeviceRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, allocator: static e => e.GetAddSelmelixDeviceRequestMessage()!);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequestMessage> TryGetAddSelmelixDeviceRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray<AddSelmelixDeviceRequestMessage>(propertyName, allocator: static e => e.GetAddSelmelixDeviceRequestMessage());
    }
}
