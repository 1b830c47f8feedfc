/*
 * Extension methods that read TransformerConfiguration records from System.Text.Json elements. The
 * single-element reader calls the record's internal JSON constructor. The overloads that take a
 * property name, and the array readers, pass that reader as the factory to the shared object and
 * array helpers.
 */
#pragma warning disable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Transformer
{
#line 1 "Transformer (meta)\Chorus\Transformer (meta).cs"
 public static class TransformerConfigurationJsonSerializer
 {
  /// <summary>
  /// This reader is the only path here into the internal constructor; every other overload reaches
  /// it through a helper.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TransformerConfiguration GetTransformerConfiguration(this JsonElement element)
  {
   return new TransformerConfiguration(element);
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TransformerConfiguration GetTransformerConfiguration(this JsonElement element, string
   propertyName)
  {
   // The Get and TryGet variants differ only in which shared helper they call; that helper decides
   // how an absent property is handled.
   return element.GetObject<TransformerConfiguration>(propertyName, GetTransformerConfiguration
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TransformerConfiguration TryGetTransformerConfiguration(this JsonElement element, string
   propertyName)
  {
   return element.TryGetObject<TransformerConfiguration>(propertyName, GetTransformerConfiguration
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TransformerConfiguration> GetTransformerConfigurationArray(this JsonElement element)
  {
   // Each array item is built by the same single-element reader, so an array holds only
   // TransformerConfiguration instances.
   return element.GetObjectArray<TransformerConfiguration>(GetTransformerConfiguration
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TransformerConfiguration> GetTransformerConfigurationArray(this JsonElement element, string
   propertyName)
  {
   return element.GetObjectArray<TransformerConfiguration>(propertyName, GetTransformerConfiguration
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TransformerConfiguration> TryGetTransformerConfigurationArray(this JsonElement element, string
   propertyName)
  {
   return element.TryGetObjectArray<TransformerConfiguration>(propertyName, GetTransformerConfiguration
    );
  }
 }
#pragma warning restore
}
