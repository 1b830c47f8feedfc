using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Tariffs;
/// <summary>
/// JSON readers for Tariff; they mirror the TariffDefinition readers but build Tariff, so the
/// result keeps its derived type.
/// </summary>
public static class TariffJsonSerializer {
  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.Tariff" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Tariff GetTariff(this JsonElement element) {
    // Expects this element to be the Tariff object itself, not its parent.
    return new Tariff(element);
  }

  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.Tariff" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Tariff GetTariff(this JsonElement element, string propertyName) {
    // Reads the object stored under propertyName through GetTariff.
    return element.GetObject<global::Torrinix.Actors.Tariffs.Tariff>(propertyName, GetTariff);
  }

  /// <summary>
  /// Converts a JSON representation of a <see cref="global::Torrinix.Actors.Tariffs.Tariff" /> property to a <see cref="global::Torrinix.Actors.Tariffs.Tariff" />?  It will not throw errors or jump out of processing the message.
  /// </summary>
  /// <exception cref="IndexOutOfRangeException">The JSON was not a properly defined object.  Typically this is a missing additional property.</exception>
  /// <exception cref="ValidationException">Validation errors occurred</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Tariff TryGetTariff(this JsonElement element, string propertyName) {
    // The summary says this does not throw, yet the listed exceptions can still reach the caller.
    return element.TryGetObject<global::Torrinix.Actors.Tariffs.Tariff>(propertyName, GetTariff);
  }

  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.Tariff" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Tariff> GetTariffArray(this JsonElement element) {
    // This element must itself be the JSON array; each item becomes a Tariff.
    return element.GetObjectArray(GetTariff);
  }

  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.Tariff" />[]
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Tariff> GetTariffArray(this JsonElement element, string propertyName) {
    // Reads the array held in propertyName.
    return element.GetObjectArray(propertyName, GetTariff);
  }

  /// <summary>
  /// Converts a JSON representation of a <see cref="global::Torrinix.Actors.Tariffs.Tariff" /> array property to an ImmutableArray of <see cref="global::Torrinix.Actors.Tariffs.Tariff" />?  It will not throw errors or jump out of processing the message.
  /// </summary>
  /// <exception cref="IndexOutOfRangeException">The JSON was not a properly defined object.  Typically this is a missing additional property.</exception>
  /// <exception cref="ValidationException">Validation errors occurred</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Tariff> TryGetTariffArray(this JsonElement element, string propertyName) {
    // The Try form of the property-based array reader.
    return element.TryGetObjectArray(propertyName, GetTariff);
  }
}
