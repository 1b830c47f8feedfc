/*
 * Extension methods that turn a JsonElement into CreateSigningAuthorityForPrincipalRequest values
 * through the type's internal JSON constructor. The single-element overload is the building block.
 * Every other overload hands it to a shared GetObject, TryGetObject or array helper as the
 * per-item reader, so the parsing rules live in one place.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

// ------------------------------------------------------------------ //
//  Typed deserialization accessors
// ------------------------------------------------------------------ //

public static class CreateSigningAuthorityForPrincipalRequestJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CreateSigningAuthorityForPrincipalRequest GetCreateSigningAuthorityForPrincipalRequest(this JsonElement element)
		=> new(element);

	/// <summary>
	/// Looks up the named property and parses it with the single-element reader, while the Try
	/// variant below returns a nullable result.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CreateSigningAuthorityForPrincipalRequest GetCreateSigningAuthorityForPrincipalRequest(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetCreateSigningAuthorityForPrincipalRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CreateSigningAuthorityForPrincipalRequest? TryGetCreateSigningAuthorityForPrincipalRequest(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetCreateSigningAuthorityForPrincipalRequest);

	/// <summary>
	/// Reads the element itself as an array and applies the single-element reader to each item.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CreateSigningAuthorityForPrincipalRequest> GetCreateSigningAuthorityForPrincipalRequestArray(this JsonElement element)
		=> element.GetObjectArray(GetCreateSigningAuthorityForPrincipalRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CreateSigningAuthorityForPrincipalRequest> GetCreateSigningAuthorityForPrincipalRequestArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetCreateSigningAuthorityForPrincipalRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CreateSigningAuthorityForPrincipalRequest>? TryGetCreateSigningAuthorityForPrincipalRequestArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetCreateSigningAuthorityForPrincipalRequest);
}
