/*
 * Extension methods that read CreateSigningAuthorityForPrincipalRequestMessage values from
 * JsonElement values. The single-element overload calls the record's internal JSON constructor.
 * That constructor reads the nested request from the "request" property through
 * GetCreateSigningAuthorityForPrincipalRequest, then hands the same element to the RequestMessage
 * base for its remaining fields. The other overloads pass the single-element overload as the
 * converter to the shared GetObject, TryGetObject and GetObjectArray helpers.
 */
#nullable enable
using System.Collections.Generic;
using System.Text.Json;


using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests {
/// <summary>
  /// Extension methods which perform JSON serialization and deserialization for CreateSigningAuthorityForPrincipalRequestMessage.
  /// </summary>
  public static class CreateSigningAuthorityForPrincipalRequestMessageJsonSerializer {
    /// <summary>
    /// The element must be the message object itself and carry a "request" property for the nested
    /// request. AggressiveInlining only hints to the JIT to inline this thin wrapper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalRequestMessage GetCreateSigningAuthorityForPrincipalRequestMessage(this JsonElement element) => new CreateSigningAuthorityForPrincipalRequestMessage(element);
    /// <summary>
    /// Looks up propertyName on the parent and converts the value found with the overload above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalRequestMessage GetCreateSigningAuthorityForPrincipalRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetCreateSigningAuthorityForPrincipalRequestMessage);
    /// <summary>
    /// The result is declared nullable, so callers must handle a null message instead of assuming
    /// one was built.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalRequestMessage? TryGetCreateSigningAuthorityForPrincipalRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetCreateSigningAuthorityForPrincipalRequestMessage);
    /// <summary>
    /// Treats the element itself as the array, with the single-element overload as the item
    /// converter for each message.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateSigningAuthorityForPrincipalRequestMessage> GetCreateSigningAuthorityForPrincipalRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetCreateSigningAuthorityForPrincipalRequestMessage);
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateSigningAuthorityForPrincipalRequestMessage> GetCreateSigningAuthorityForPrincipalRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetCreateSigningAuthorityForPrincipalRequestMessage);
    /// <summary>
    /// The list is declared nullable, so a null result has to be handled separately from an empty
    /// list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateSigningAuthorityForPrincipalRequestMessage>? TryGetCreateSigningAuthorityForPrincipalRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetCreateSigningAuthorityForPrincipalRequestMessage);
  }
}
