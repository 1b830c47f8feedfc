using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Serialize / deserialize extension methods for
/// <seealso cref="AddHesAppInstallationRequestMessage"/>.
/// </summary>
public static class AddHesAppInstallationRequestMessageJsonSerializer
{
  /// <summary>
  /// One cached delegate per message type, shared by every helper in this class, so calls through
  /// the same path reuse a single Func instance.
  /// </summary>
  private static class Cache
  {
    /// <summary>
    /// Null until the first helper call assigns it with ??=; two threads racing here both store an
    /// equivalent delegate, so the result is the same either way.
    /// </summary>
    public static Func<JsonElement, AddHesAppInstallationRequestMessage>? Function { get; set; }
  }

  /// <summary>
  /// Create and return an instance of <seealso cref="AddHesAppInstallationRequestMessage"/> from
  /// the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationRequestMessage GetAddHesAppInstallationRequestMessage(this JsonElement element)
    => new(element);

  /// <summary>
  /// Create and return an instance of nullable <seealso cref="AddHesAppInstallationRequestMessage"/> from
  /// the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationRequestMessage GetAddHesAppInstallationRequestMessage(this JsonElement element, string propertyName)
    => element.GetObject(propertyName, Cache.Function ??= GetAddHesAppInstallationRequestMessage);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="AddHesAppInstallationRequestMessage"/> 
  /// from the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationRequestMessage? TryGetAddHesAppInstallationRequestMessage(this JsonElement element, string propertyName)
    => element.TryGetObject(propertyName, Cache.Function ??= GetAddHesAppInstallationRequestMessage);

  /// <summary>
  /// Create and return an instance of <seealso cref="AddHesAppInstallationRequestMessage"/> collection 
  /// from the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddHesAppInstallationRequestMessage?>? GetAddHesAppInstallationRequestMessageArray(this JsonElement element)
    => element.GetObjectArray(Cache.Function ??= GetAddHesAppInstallationRequestMessage);

  /// <summary>
  /// Create and return an instance of <seealso cref="AddHesAppInstallationRequestMessage"/> collection from
  /// the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddHesAppInstallationRequestMessage?>? GetAddHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName)
    => element.GetObjectArray(propertyName, Cache.Function ??= GetAddHesAppInstallationRequestMessage);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="AddHesAppInstallationRequestMessage"/>
  /// collection from the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddHesAppInstallationRequestMessage?>? TryGetAddHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName)
    => element.TryGetObjectArray(propertyName, Cache.Function ??= GetAddHesAppInstallationRequestMessage);
}
