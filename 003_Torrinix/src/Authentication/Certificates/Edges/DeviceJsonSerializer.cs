/*
 * JsonElement extension methods that turn JSON objects into Device edges. GetDevice(element) calls
 * the internal Device JSON constructor, and each other method hands it as the per-object factory
 * to the GetObject, TryGetObject and array helpers, which locate the named property or array and
 * apply it. Get methods return non-nullable results and Try methods nullable ones.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Authentication.Certificates.Edges;
public static class DeviceJsonSerializer
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static Device GetDevice(this JsonElement element)
   {
      return new Device(element);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static Device GetDevice(
    this JsonElement element,
    string propertyName)
   {
      return element.GetObject(propertyName, GetDevice);
   }
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static Device? TryGetDevice(
    this JsonElement element,
    string propertyName)
   {
      return element.TryGetObject(propertyName, GetDevice);
   }


   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<Device> GetDeviceArray(
    this JsonElement element)
   {
      // This overload treats the element itself as the array, with no property lookup.
      return element.GetObjectArray(GetDevice);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<Device> GetDeviceArray(
    this JsonElement element,
    string propertyName)
   {
      return element.GetObjectArray(propertyName, GetDevice);
   }




   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<Device>? TryGetDeviceArray(
    this JsonElement element,
    string propertyName)
   {
      return element.TryGetObjectArray(propertyName, GetDevice);
   }

}
