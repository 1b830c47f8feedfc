using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Tariffs;
/// <summary>
/// Extension methods that read TariffDefinition values from System.Text.Json elements; each
/// overload builds on the single-element reader so every path goes through the same constructor.
/// </summary>
public static class TariffDefinitionJsonSerializer {
  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffDefinition GetTariffDefinition(this JsonElement element) {
    // Reads the element itself as the object, so the caller must already have stepped into the
    // object rather than its parent.
    return new TariffDefinition(element);
  }

  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffDefinition GetTariffDefinition(this JsonElement element, string propertyName) {
    // Looks up propertyName on this element and passes the method above as the reader, so the
    // named property, not the parent, must hold the object.
    return element.GetObject<global::Torrinix.Actors.Tariffs.TariffDefinition>(propertyName, GetTariffDefinition);
  }

  /// <summary>
  /// Converts a JSON representation of a <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" /> property to a <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />?  It will not throw errors or jump out of processing the message.
  /// </summary>
  /// <exception cref="IndexOutOfRangeException">The JSON was not a properly defined object.  Typically this is a missing additional property.</exception>
  /// <exception cref="ValidationException">Validation errors occurred</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffDefinition TryGetTariffDefinition(this JsonElement element, string propertyName) {
    // The summary says this form does not throw, yet the exception tags list what can still
    // escape; the behaviour on a missing property depends on TryGetObject.
    return element.TryGetObject<global::Torrinix.Actors.Tariffs.TariffDefinition>(propertyName, GetTariffDefinition);
  }

  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffDefinition> GetTariffDefinitionArray(this JsonElement element) {
    // Treats this element as the array itself and maps each item through the single-object reader.
    return element.GetObjectArray(GetTariffDefinition);
  }

  /// <summary>
  /// Converts a JSON representation to <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />[]
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffDefinition> GetTariffDefinitionArray(this JsonElement element, string propertyName) {
    // Reads the array stored under propertyName, using the same item reader as the overload above.
    return element.GetObjectArray(propertyName, GetTariffDefinition);
  }

  /// <summary>
  /// Converts a JSON representation of a <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" /> array property to an ImmutableArray of <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />?  It will not throw errors or jump out of processing the message.
  /// </summary>
  /// <exception cref="IndexOutOfRangeException">The JSON was not a properly defined object.  Typically this is a missing additional property.</exception>
  /// <exception cref="ValidationException">Validation errors occurred</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffDefinition> TryGetTariffDefinitionArray(this JsonElement element, string propertyName) {
    // The Try form of the array reader; the same exception caveats as the single-object Try form
    // apply.
    return element.TryGetObjectArray(propertyName, GetTariffDefinition);
  }
}
