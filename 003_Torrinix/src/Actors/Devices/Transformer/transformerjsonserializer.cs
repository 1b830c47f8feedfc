/*
 * Extension methods that read Transformer objects from System.Text.Json elements. The
 * single-element reader calls the Transformer constructor directly, and the property-name and
 * array overloads pass it as the factory to the shared helpers. A separate internal reader builds
 * TransformerController records, which is how their internal JSON constructor is reached.
 */
#pragma warning disable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Graph;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Transformer
{
#line 1 "Transformer (meta)\Chorus\Transformer (meta).cs"
 public static class TransformerJsonSerializer
 {
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Transformer GetTransformer(this JsonElement element)
  {
   // Every other public overload in this class funnels into this constructor call.
   return new Transformer(element);
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Transformer GetTransformer(this JsonElement element, string
   propertyName)
  {
   // This Get variant and the TryGet variant below differ only in the shared helper they call.
   return element.GetObject<Transformer>(propertyName, GetTransformer
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Transformer TryGetTransformer(this JsonElement element, string
   propertyName)
  {
   return element.TryGetObject<Transformer>(propertyName, GetTransformer
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Transformer> GetTransformerArray(this JsonElement element)
  {
   return element.GetObjectArray<Transformer>(GetTransformer
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Transformer> GetTransformerArray(this JsonElement element, string
   propertyName)
  {
   return element.GetObjectArray<Transformer>(propertyName, GetTransformer
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Transformer> TryGetTransformerArray(this JsonElement element, string
   propertyName)
  {
   return element.TryGetObjectArray<Transformer>(propertyName, GetTransformer
    );
  }
  /// <summary>
  /// The reader is internal, so TransformerController instances can be read from JSON only inside
  /// this assembly.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  internal static TransformerController GetTransformerController(this JsonElement element)
  {
   return new TransformerController(element);
  }
 }
#pragma warning restore
}
