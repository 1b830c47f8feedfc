/*
 * Extension methods that read SigningAuthority edges from a JsonElement.
 * GetSigningAuthority(element) wraps the internal JSON constructor, and the named-property,
 * optional and array methods give that same method to the Torrinix.Text.Json helpers as the
 * factory applied to each object they locate. Methods without Try have non-nullable return types;
 * Try methods return nullable results.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Authentication.Certificates.Edges;
public static class SigningAuthorityJsonSerializer
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static SigningAuthority GetSigningAuthority(this JsonElement element)
   {
      return new SigningAuthority(element);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static SigningAuthority GetSigningAuthority(
    this JsonElement element,
    string propertyName)
   {
      // Passing the method group keeps construction in one place, so a change to how one object is
      // read reaches every property and array reader.
      return element.GetObject(propertyName, GetSigningAuthority);
   }
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static SigningAuthority? TryGetSigningAuthority(
    this JsonElement element,
    string propertyName)
   {
      return element.TryGetObject(propertyName, GetSigningAuthority);
   }


   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArray(
    this JsonElement element)
   {
      return element.GetObjectArray(GetSigningAuthority);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArray(
    this JsonElement element,
    string propertyName)
   {
      return element.GetObjectArray(propertyName, GetSigningAuthority);
   }




   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<SigningAuthority>? TryGetSigningAuthorityArray(
    this JsonElement element,
    string propertyName)
   {
      return element.TryGetObjectArray(propertyName, GetSigningAuthority);
   }


}
