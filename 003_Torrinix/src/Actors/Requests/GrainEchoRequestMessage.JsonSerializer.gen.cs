/*
 * Extension methods that read GrainEchoRequestMessage values out of a JsonElement: from the
 * element itself, from a named child property, or as an array. Every path ends in the first
 * overload, which is passed as the allocator to the shared Torrinix.Text.Json helpers. As a
 * result, each message is built by the message's JSON constructor.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests;

public static class GrainEchoRequestMessageJsonSerializer
{
  /// <summary> Gets a <see cref="GrainEchoRequestMessage"/> from the <see cref="JsonElement"/>. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GrainEchoRequestMessage GetGrainEchoRequestMessage(this JsonElement element)
  {
    return new GrainEchoRequestMessage(json: element);
  }

  /// <summary> Gets a <see cref="GrainEchoRequestMessage"/> from the named <see cref="JsonElement"/> child property. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GrainEchoRequestMessage GetGrainEchoRequestMessage(this JsonElement element, string propertyName)
  {
    // GetObject handles the property lookup; this overload only supplies how to build one message.
    return element.GetObject(propertyName: propertyName, allocator: GetGrainEchoRequestMessage);
  }

  /// <summary> Gets a <see cref="GrainEchoRequestMessage"/> from the named <see cref="JsonElement"/> child property. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GrainEchoRequestMessage? TryGetGrainEchoRequestMessage(this JsonElement element, string propertyName)
  {
    // Differs from the overload above only by its nullable result, so callers must handle a null
    // return.
    return element.TryGetObject(propertyName: propertyName, allocator: GetGrainEchoRequestMessage);
  }

  /// <summary>
  /// Each array entry is turned into a message by the same single-element overload.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GrainEchoRequestMessage> GetGrainEchoRequestMessageArray(this JsonElement element) =>
      element.GetObjectArray(GetGrainEchoRequestMessage);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GrainEchoRequestMessage> GetGrainEchoRequestMessageArray(this JsonElement element, string propertyName) =>
      element.GetObjectArray(propertyName, GetGrainEchoRequestMessage);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GrainEchoRequestMessage>? TryGetGrainEchoRequestMessageArray(this JsonElement element, string propertyName) =>
      element.TryGetObjectArray(propertyName, GetGrainEchoRequestMessage);
}
