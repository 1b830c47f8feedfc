namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

/// <summary>
/// Support class for the generated partial class.  Defines serialization methods for this type.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Torrinix.Source.StrictSchemaGenerator", """8.1.104.0""")]
public static class AddDeviceRequestMessageJsonSerializer
{
  /// <summary>
  /// Gets <see cref="AddDeviceRequestMessage" /> from the underlying <see cref="JsonElement" />
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object</param>
  /// <returns>
  /// A <see cref="AddDeviceRequestMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static AddDeviceRequestMessage GetAddDeviceRequestMessage(this JsonElement element)
  {
    // No wrapping property is involved; the element must be the message object itself.
    return new AddDeviceRequestMessage(element);
  }

  /// <summary>
  /// Gets the <see cref="AddDeviceRequestMessage" /> property with the specified name from the underlying <see cref="JsonElement" /> .
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object</param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <returns>
  /// A <see cref="AddDeviceRequestMessage" />.
  /// </returns>
  /// <exception cref="Exception">If the property is not defined in the element</exception>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static AddDeviceRequestMessage GetAddDeviceRequestMessage(this JsonElement element, string propertyName)
  {
    // Throws when the property is missing; choose TryGetAddDeviceRequestMessage when it is
    // optional.
    return element.GetObject<AddDeviceRequestMessage>(propertyName, GetAddDeviceRequestMessage);
  }

  /// <summary>
  /// Attempts to get the <see cref="AddDeviceRequestMessage" /> property with the specified name from the underlying <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object</param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <returns>
  /// A <see cref="AddDeviceRequestMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static AddDeviceRequestMessage? TryGetAddDeviceRequestMessage(this JsonElement element, string propertyName)
  {
      // Null here means the property was missing, not that parsing failed.
      return element.TryGetObject<AddDeviceRequestMessage>(propertyName, GetAddDeviceRequestMessage);
  }

  /// <summary>
  /// Gets the array of <see cref="AddDeviceRequestMessage" /> from the underlying <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object.</param>
  /// <returns>
  /// A <see cref="AddDeviceRequestMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddDeviceRequestMessage> GetAddDeviceRequestMessageArray(this JsonElement element)
  {
    // The element must be the array itself; each item goes through the single-element reader.
    return element.GetObjectArray<AddDeviceRequestMessage>(GetAddDeviceRequestMessage)!;
  }

  /// <summary>
  /// Gets the <see cref="AddDeviceRequestMessage" /> property with the specified name from the underlying <see cref="JsonElement" /> .
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object</param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <returns>
  /// A <see cref="AddDeviceRequestMessage" />.
  /// </returns>
  /// <exception cref="Exception">If the property is not defined in the element</exception>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddDeviceRequestMessage> GetAddDeviceRequestMessageArray(this JsonElement element, string propertyName)
  {
    // The null result is suppressed, so this must only be used where the array property is
    // required.
    return element.GetObjectArray<AddDeviceRequestMessage>(propertyName, GetAddDeviceRequestMessage)!;
  }

  /// <summary>
  /// Attempts to get the <see cref="AddDeviceRequestMessage" /> property with the specified name from the underlying <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object</param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <returns>
  /// A <see cref="AddDeviceRequestMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddDeviceRequestMessage>? TryGetAddDeviceRequestMessageArray(this JsonElement element, string propertyName)
  {
      // Keeps null for an absent property, so a caller can tell it apart from an empty list.
      return element.TryGetObjectArray<AddDeviceRequestMessage>(propertyName, GetAddDeviceRequestMessage);
  }
}
