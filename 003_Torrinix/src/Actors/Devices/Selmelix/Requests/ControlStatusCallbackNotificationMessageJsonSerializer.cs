using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Microsoft.Extensions.Options;
using Torrinix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Actors;
using Torrinix.Text;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

#region Json serialization

/// <summary>
/// JSON readers for ControlStatusCallbackNotificationMessage. All overloads route through the
/// parameterless reader, so the notification constructor is the single place where JSON fields are
/// interpreted.
/// </summary>
public static class ControlStatusCallbackNotificationMessageJsonSerializer
{
  #region JsonObject

  /// <summary>
  /// Deserializes a single <see cref="ControlStatusCallbackNotificationMessage" /> instance from
  /// the current collection of <see cref="JsonProperty" /> instances of the given <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <returns>
  /// A <see cref="ControlStatusCallbackNotificationMessage" /> instance deserialized from the <see cref="JsonElement" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ControlStatusCallbackNotificationMessage GetControlStatusCallbackNotificationMessage(this JsonElement element)
  {
    // The whole element is handed to the internal constructor, which pulls the nested "request"
    // property and gives the rest to the base type.
    return new ControlStatusCallbackNotificationMessage(element);
  } // end of GetControlStatusCallbackNotificationMessage

  /// <summary>
  /// Deserializes a single <see cref="ControlStatusCallbackNotificationMessage" /> instance from
  /// a <see cref="JsonProperty" /> with a given name from the given <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the <see cref="JsonProperty" /> in which the structured type instance is nested.
  /// </param>
  /// <returns>
  /// A <see cref="ControlStatusCallbackNotificationMessage" /> instance deserialized from the <see cref="JsonProperty" /> and
  /// the given <see cref="JsonElement" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ControlStatusCallbackNotificationMessage GetControlStatusCallbackNotificationMessage(this JsonElement element, string propertyName)
  {
    // Reads the named property with the parameterless reader. Only the shared helper decides what
    // happens when the property is missing.
    return element.GetObject(propertyName, GetControlStatusCallbackNotificationMessage);
  } // end of GetControlStatusCallbackNotificationMessage

  /// <summary>
  /// Deserializes a single <see cref="ControlStatusCallbackNotificationMessage" /> instance from
  /// a <see cref="JsonProperty" /> with a given name from the given <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the <see cref="JsonProperty" /> in which the structured type instance is nested.
  /// </param>
  /// <returns>
  /// A <see cref="ControlStatusCallbackNotificationMessage" /> instance deserialized from a named <see cref="JsonProperty" />
  /// within a given <see cref="JsonElement" />, or <see langword="null" /> if that <see cref="JsonProperty" />
  /// was not found.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ControlStatusCallbackNotificationMessage? TryGetControlStatusCallbackNotificationMessage(this JsonElement element, string propertyName)
  {
    // Returns null rather than throwing when the named property is absent.
    return element.TryGetObject(propertyName, GetControlStatusCallbackNotificationMessage);
  } // end of TryGetControlStatusCallbackNotificationMessage

  /// <summary>
  /// Deserializes an array of <see cref="ControlStatusCallbackNotificationMessage"/> instances from
  /// the current collection of <see cref="JsonProperty" /> instances of the given <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}" /> of <see cref="ControlStatusCallbackNotificationMessage"/> instances
  /// deserialized from the <see cref="JsonElement" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ControlStatusCallbackNotificationMessage> GetControlStatusCallbackNotificationMessageArray(this JsonElement element)
  {
    // Reads each item of this element as an array with the single-object reader. Every entry must
    // therefore be a full notification object.
    return element.GetObjectArray(GetControlStatusCallbackNotificationMessage);
  } // end of GetControlStatusCallbackNotificationMessageArray

  /// <summary>
  /// Deserializes an array of <see cref="ControlStatusCallbackNotificationMessage" /> instances from
  /// a <see cref="JsonProperty" /> with a given name from the given <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the <see cref="JsonProperty" /> in which the array instances are nested.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}" /> of <see cref="ControlStatusCallbackNotificationMessage"/> instances
  /// deserialized from the child <see cref="JsonElement" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ControlStatusCallbackNotificationMessage> GetControlStatusCallbackNotificationMessageArray(this JsonElement element, string propertyName)
  {
    // Same per-item reader, applied to the array held by the named property.
    return element.GetObjectArray(propertyName, GetControlStatusCallbackNotificationMessage);
  } // end of GetControlStatusCallbackNotificationMessageArray

  /// <summary>
  /// Tries to deserialize an array of <see cref="ControlStatusCallbackNotificationMessage" /> instances from
  /// a <see cref="JsonProperty" /> with a given name from the given <see cref="JsonElement" />.
  /// </summary>
  /// <remarks>
  /// This method is similar to <see cref="GetControlStatusCallbackNotificationMessageArray(JsonElement,string)"/>,
  /// however it does not throw if the <see cref="JsonProperty" /> isn't found.
  /// </remarks>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the <see cref="JsonProperty" /> in which the array instances are nested.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}" /> of <see cref="ControlStatusCallbackNotificationMessage"/> instances
  /// deserialized from the <see cref="JsonElement" /> or <see langword="null" /> if
  /// the <see cref="JsonProperty" /> isn't present.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ControlStatusCallbackNotificationMessage>? TryGetControlStatusCallbackNotificationMessageArray(this JsonElement element, string propertyName)
  {
    // A missing property gives null, not an empty list, so callers can tell absence from
    // emptiness.
    return element.TryGetObjectArray(propertyName, GetControlStatusCallbackNotificationMessage);
  } // end of TryGetControlStatusCallbackNotificationMessageArray

  #endregion
}
#endregion
