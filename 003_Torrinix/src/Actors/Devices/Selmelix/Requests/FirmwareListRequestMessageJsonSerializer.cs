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
/// JSON readers for FirmwareListRequestMessage. All overloads reach the internal constructor
/// through the parameterless reader.
/// </summary>
public static class FirmwareListRequestMessageJsonSerializer
{
  #region JsonObject

  /// <summary>
  /// Deserializes a single <see cref="FirmwareListRequestMessage" /> instance from
  /// the current collection of <see cref="JsonProperty" /> instances of the given <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <returns>
  /// A <see cref="FirmwareListRequestMessage" /> instance deserialized from the <see cref="JsonElement" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareListRequestMessage GetFirmwareListRequestMessage(this JsonElement element)
  {
    // The constructor extracts the nested "request" property itself.
    return new FirmwareListRequestMessage(element);
  } // end of GetFirmwareListRequestMessage

  /// <summary>
  /// Deserializes a single <see cref="FirmwareListRequestMessage" /> instance from
  /// a <see cref="JsonProperty" /> with a given name from the given <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the <see cref="JsonProperty" /> in which the structured type instance is nested.
  /// </param>
  /// <returns>
  /// A <see cref="FirmwareListRequestMessage" /> instance deserialized from the <see cref="JsonProperty" /> and
  /// the given <see cref="JsonElement" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareListRequestMessage GetFirmwareListRequestMessage(this JsonElement element, string propertyName)
  {
    // Reads the named property with the parameterless reader. Absence handling is left to the
    // shared helper.
    return element.GetObject(propertyName, GetFirmwareListRequestMessage);
  } // end of GetFirmwareListRequestMessage

  /// <summary>
  /// Deserializes a single <see cref="FirmwareListRequestMessage" /> instance from
  /// a <see cref="JsonProperty" /> with a given name from the given <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the <see cref="JsonProperty" /> in which the structured type instance is nested.
  /// </param>
  /// <returns>
  /// A <see cref="FirmwareListRequestMessage" /> instance deserialized from a named <see cref="JsonProperty" />
  /// within a given <see cref="JsonElement" />, or <see langword="null" /> if that <see cref="JsonProperty" />
  /// was not found.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareListRequestMessage? TryGetFirmwareListRequestMessage(this JsonElement element, string propertyName)
  {
    // Gives null when the named property is absent.
    return element.TryGetObject(propertyName, GetFirmwareListRequestMessage);
  } // end of TryGetFirmwareListRequestMessage

  /// <summary>
  /// Deserializes an array of <see cref="FirmwareListRequestMessage"/> instances from
  /// the current collection of <see cref="JsonProperty" /> instances of the given <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}" /> of <see cref="FirmwareListRequestMessage"/> instances
  /// deserialized from the <see cref="JsonElement" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareListRequestMessage> GetFirmwareListRequestMessageArray(this JsonElement element)
  {
    // Each array item must be a full request message object.
    return element.GetObjectArray(GetFirmwareListRequestMessage);
  } // end of GetFirmwareListRequestMessageArray

  /// <summary>
  /// Deserializes an array of <see cref="FirmwareListRequestMessage" /> instances from
  /// a <see cref="JsonProperty" /> with a given name from the given <see cref="JsonElement" />.
  /// </summary>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the <see cref="JsonProperty" /> in which the array instances are nested.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}" /> of <see cref="FirmwareListRequestMessage"/> instances
  /// deserialized from the child <see cref="JsonElement" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareListRequestMessage> GetFirmwareListRequestMessageArray(this JsonElement element, string propertyName)
  {
    // Applies the same per-item reader to the array under the named property.
    return element.GetObjectArray(propertyName, GetFirmwareListRequestMessage);
  } // end of GetFirmwareListRequestMessageArray

  /// <summary>
  /// Tries to deserialize an array of <see cref="FirmwareListRequestMessage" /> instances from
  /// a <see cref="JsonProperty" /> with a given name from the given <see cref="JsonElement" />.
  /// </summary>
  /// <remarks>
  /// This method is similar to <see cref="GetFirmwareListRequestMessageArray(JsonElement,string)"/>,
  /// however it does not throw if the <see cref="JsonProperty" /> isn't found.
  /// </remarks>
  /// <param name="element">
  /// The <see cref="JsonElement" /> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the <see cref="JsonProperty" /> in which the array instances are nested.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}" /> of <see cref="FirmwareListRequestMessage"/> instances
  /// deserialized from the <see cref="JsonElement" /> or <see langword="null" /> if
  /// the <see cref="JsonProperty" /> isn't present.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareListRequestMessage>? TryGetFirmwareListRequestMessageArray(this JsonElement element, string propertyName)
  {
    // Null for a missing property, so absence stays distinct from an empty array.
    return element.TryGetObjectArray(propertyName, GetFirmwareListRequestMessage);
  } // end of TryGetFirmwareListRequestMessageArray

  #endregion
}
#endregion
