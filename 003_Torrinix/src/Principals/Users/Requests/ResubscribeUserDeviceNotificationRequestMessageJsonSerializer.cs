using System.Runtime.CompilerServices;


using static Torrinix.Text.Json.JsonElementExtensions;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// A class that provides functionality to serialize/deserialize instances of the <see cref="ResubscribeUserDeviceNotificationRequestMessage"/> type from JSON
/// </summary>
public static class ResubscribeUserDeviceNotificationRequestMessageJsonSerializer
{
  /// <summary>
  /// Creates an instance of <see cref="ResubscribeUserDeviceNotificationRequestMessage"/> from the provided <paramref name="element"/>
  /// </summary>
  /// <param name="element">A <see cref="JsonElement"/> representing an instance of <see cref="ResubscribeUserDeviceNotificationRequestMessage"/> that has been serialized to JSON</param>
  /// <returns>A newly constructed instance of <see cref="ResubscribeUserDeviceNotificationRequestMessage"/>.</returns>
  /// <exception cref="JsonException">Unexpected JSON detected.</exception>
  /// <exception cref="InvalidOperationException"> if the <paramref name="element"/> is null or empty.</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ResubscribeUserDeviceNotificationRequestMessage GetResubscribeUserDeviceNotificationRequestMessage(this JsonElement element) => new(element);

  /// <summary>
  /// Returns an object deserialized from the <paramref name="propertyName"/> child of the <paramref name="element"/>
  /// </summary>
  /// <param name="element">The parent <see cref="JsonElement"/> to search for the <paramref name="propertyName"/> child</param>
  /// <param name="propertyName">The name of the <see cref="JsonElement"/> child to use to deserialize an instance of <see cref="ResubscribeUserDeviceNotificationRequestMessage"/></param>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ResubscribeUserDeviceNotificationRequestMessage GetResubscribeUserDeviceNotificationRequestMessage(this JsonElement element, string propertyName) =>
    element.GetObject(propertyName, GetResubscribeUserDeviceNotificationRequestMessage);

  /// <summary>
  /// Returns an object deserialized from the <paramref name="propertyName"/> child of the <paramref name="element"/> or <see langword="null"/> if the child is null, empty or was not found
  /// </summary>
  /// <param name="element">The parent <see cref="JsonElement"/> to search for the <paramref name="propertyName"/> child</param>
  /// <param name="propertyName">The name of the <see cref="JsonElement"/> child to use to deserialize an instance of <see cref="ResubscribeUserDeviceNotificationRequestMessage"/></param>"
  /// <exception cref="JsonException">Unexpected JSON detected.</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ResubscribeUserDeviceNotificationRequestMessage? TryGetResubscribeUserDeviceNotificationRequestMessage(this JsonElement element, string propertyName) =>
    element.TryGetObject(propertyName, GetResubscribeUserDeviceNotificationRequestMessage);

  /// <summary>
  /// Returns an array of <see cref="ResubscribeUserDeviceNotificationRequestMessage"/> from a <see cref="JsonElement"/> of type <see cref="JsonValueKind.Array"/>, otherwise <see langword="null"/>.
  /// </summary>
  /// <param name="element">A <see cref="JsonValueKind.Array"/> element containing a collection of <see cref="ResubscribeUserDeviceNotificationRequestMessage"/> elements</param>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ResubscribeUserDeviceNotificationRequestMessage> GetResubscribeUserDeviceNotificationRequestMessageArray(this JsonElement element) =>
    element.GetObjectArray(GetResubscribeUserDeviceNotificationRequestMessage);

  /// <summary>
  /// Returns a read only array of <see cref="ResubscribeUserDeviceNotificationRequestMessage"/> instances from the array child specified by <paramref name="propertyName"/> in the provided <paramref name="element"/>.
  /// Throws an <see cref="InvalidOperationException"/> if the <paramref name="propertyName"/> is not found or the child element is not a <see cref="JsonValueKind.Array"/>
  /// </summary>
  /// <param name="element"> The <see cref="JsonElement"/> that is the parent of the property/child array</param>
  /// <param name="propertyName">The string name of the child array</param>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ResubscribeUserDeviceNotificationRequestMessage> GetResubscribeUserDeviceNotificationRequestMessageArray(this JsonElement element, string propertyName) =>
    element.GetObjectArray(propertyName, GetResubscribeUserDeviceNotificationRequestMessage);

  /// <summary>
  /// Returns a read only array of <see cref="ResubscribeUserDeviceNotificationRequestMessage"/> instances from the array child specified by <paramref name="propertyName"/> in the provided <paramref name="element"/>
  /// or <see langword="null"> if this child array does not exist or it is not a <see cref="JsonValueKind.Array"/></see>
  /// </summary>
  /// <param name="element"> The <see cref="JsonElement"/> that is the parent of the property/child array</param>
  /// <param name="propertyName">The string name of the child array</param>
  /// <exception cref="JsonException">Unexpected JSON detected.</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ResubscribeUserDeviceNotificationRequestMessage>? TryGetResubscribeUserDeviceNotificationRequestMessageArray(this JsonElement element, string propertyName) =>
    element.TryGetObjectArray(propertyName, GetResubscribeUserDeviceNotificationRequestMessage);
}
