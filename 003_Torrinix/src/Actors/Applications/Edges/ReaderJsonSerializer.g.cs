using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.Edges;

public static class ReaderJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Reader GetReader(this JsonElement element) =>
      new Reader(element);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Reader GetReader(this JsonElement element, string propertyName) =>
      element.GetObject(propertyName, GetReader);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Reader? TryGetReader(this JsonElement element, string propertyName) =>
      element.TryGetObject(propertyName, GetReader);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Reader> GetReaderArray(this JsonElement element) =>
      element.GetObjectArray(GetReader);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Reader> GetReaderArray(this JsonElement element, string propertyName) =>
      element.GetObjectArray(propertyName, GetReader);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Reader>? TryGetReaderArray(this JsonElement element, string propertyName) =>
      element.TryGetObjectArray(propertyName, GetReader);
}
