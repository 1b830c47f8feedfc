namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

/// <summary>
/// Support class for the generated partial class.  Defines serialization methods for this type.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Torrinix.Source.StrictSchemaGenerator", """8.1.104.0""")]
public static class CreateDeviceForSigningAuthorityNotificationMessageJsonSerializer
{
  /// <summary>
  /// Gets <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> from the underlying <see cref="JsonElement" />
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object</param>
  /// <returns>
  /// A <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static CreateDeviceForSigningAuthorityNotificationMessage GetCreateDeviceForSigningAuthorityNotificationMessage(this JsonElement element)
  {
    // The element is passed to the constructor as it stands, so the whole object is read from it
    // and no property lookup is made here.
    return new CreateDeviceForSigningAuthorityNotificationMessage(element);
  }

  /// <summary>
  /// Gets the <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> property with the specified name from the underlying <see cref="JsonElement"
  /// /> .
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object</param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <returns>
  /// A <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
  /// <exception cref="Exception">If the property is not defined in the element</exception>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static CreateDeviceForSigningAuthorityNotificationMessage GetCreateDeviceForSigningAuthorityNotificationMessage(this JsonElement element, string propertyName)
  {
    // Throws if the named property is absent, unlike the Try form, which returns null for the same
    // input.
    return element.GetObject<CreateDeviceForSigningAuthorityNotificationMessage>(propertyName, GetCreateDeviceForSigningAuthorityNotificationMessage);
  }

  /// <summary>
  /// Attempts to get the <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> property with the specified name from the underlying <see
  /// cref="JsonElement" />.
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object</param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <returns>
  /// A <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static CreateDeviceForSigningAuthorityNotificationMessage? TryGetCreateDeviceForSigningAuthorityNotificationMessage(this JsonElement element, string propertyName)
  {
      // Returns null instead of throwing when the named property is missing, so callers must check
      // the result.
      return element.TryGetObject<CreateDeviceForSigningAuthorityNotificationMessage>(propertyName, GetCreateDeviceForSigningAuthorityNotificationMessage);
  }

  /// <summary>
  /// Gets the array of <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> from the underlying <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object.</param>
  /// <returns>
  /// A <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CreateDeviceForSigningAuthorityNotificationMessage> GetCreateDeviceForSigningAuthorityNotificationMessageArray(this JsonElement element)
  {
    // The element itself must be the JSON array; each entry is read through the single-element
    // overload above.
    return element.GetObjectArray<CreateDeviceForSigningAuthorityNotificationMessage>(GetCreateDeviceForSigningAuthorityNotificationMessage)!;
  }

  /// <summary>
  /// Gets the <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> property with the specified name from the underlying <see cref="JsonElement"
  /// /> .
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object</param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <returns>
  /// A <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
  /// <exception cref="Exception">If the property is not defined in the element</exception>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CreateDeviceForSigningAuthorityNotificationMessage> GetCreateDeviceForSigningAuthorityNotificationMessageArray(this JsonElement element, string propertyName)
  {
    // The null-forgiving operator hides the nullable result of GetObjectArray; this form is meant
    // for a property that must be present.
    return element.GetObjectArray<CreateDeviceForSigningAuthorityNotificationMessage>(propertyName, GetCreateDeviceForSigningAuthorityNotificationMessage)!;
  }

  /// <summary>
  /// Attempts to get the <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> property with the specified name from the underlying <see
  /// cref="JsonElement" />.
  /// </summary>
  /// <param name="element">The <see cref="JsonElement" /> that supports this object</param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <returns>
  /// A <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CreateDeviceForSigningAuthorityNotificationMessage>? TryGetCreateDeviceForSigningAuthorityNotificationMessageArray(this JsonElement element, string propertyName)
  {
      // The result stays nullable so a missing array can be told apart from an empty one.
      return element.TryGetObjectArray<CreateDeviceForSigningAuthorityNotificationMessage>(propertyName, GetCreateDeviceForSigningAuthorityNotificationMessage);
  }
}
