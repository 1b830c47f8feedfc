using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Tariffs;
/// <summary>
/// JSON readers for TariffManagement, plus an internal reader for its controller.
/// </summary>
public static class TariffManagementJsonSerializer {
  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.TariffManagement" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffManagement GetTariffManagement(this JsonElement element) {
    // Expects this element to be the TariffManagement object itself.
    return new TariffManagement(element);
  }

  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.TariffManagement" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffManagement GetTariffManagement(this JsonElement element, string propertyName) {
    // Reads the object under propertyName through GetTariffManagement.
    return element.GetObject<global::Torrinix.Actors.Tariffs.TariffManagement>(propertyName, GetTariffManagement);
  }

  /// <summary>
  /// Converts a JSON representation of a <see cref="global::Torrinix.Actors.Tariffs.TariffManagement" /> property to a <see cref="global::Torrinix.Actors.Tariffs.TariffManagement" />?  It will not throw errors or jump out of processing the message.
  /// </summary>
  /// <exception cref="IndexOutOfRangeException">The JSON was not a properly defined object.  Typically this is a missing additional property.</exception>
  /// <exception cref="ValidationException">Validation errors occurred</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffManagement TryGetTariffManagement(this JsonElement element, string propertyName) {
    // The summary says this does not throw, yet the listed exceptions can still escape.
    return element.TryGetObject<global::Torrinix.Actors.Tariffs.TariffManagement>(propertyName, GetTariffManagement);
  }

  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.TariffManagement" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffManagement> GetTariffManagementArray(this JsonElement element) {
    // This element must be the array; each item becomes a TariffManagement.
    return element.GetObjectArray(GetTariffManagement);
  }

  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.TariffManagement" />[]
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffManagement> GetTariffManagementArray(this JsonElement element, string propertyName) {
    // Reads the array held in propertyName.
    return element.GetObjectArray(propertyName, GetTariffManagement);
  }

  /// <summary>
  /// Converts a JSON representation of a <see cref="global::Torrinix.Actors.Tariffs.TariffManagement" /> array property to an ImmutableArray of <see cref="global::Torrinix.Actors.Tariffs.TariffManagement" />?  It will not throw errors or jump out of processing the message.
  /// </summary>
  /// <exception cref="IndexOutOfRangeException">The JSON was not a properly defined object.  Typically this is a missing additional property.</exception>
  /// <exception cref="ValidationException">Validation errors occurred</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffManagement> TryGetTariffManagementArray(this JsonElement element, string propertyName) {
    // The Try form of the property-based array reader.
    return element.TryGetObjectArray(propertyName, GetTariffManagement);
  }
  /// <summary>
  /// Internal, so only code in this assembly can build a TariffManagementController from JSON; it
  /// has no property or array overloads.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  internal static TariffManagementController GetTariffManagementController(this JsonElement element) {
    // Reads the controller directly from this element, with no Try form.
    return new TariffManagementController(element);
  }
}
