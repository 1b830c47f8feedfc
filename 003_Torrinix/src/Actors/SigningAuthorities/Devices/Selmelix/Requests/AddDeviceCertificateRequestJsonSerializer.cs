using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// A class to de-serialize and serialize a <see cref="AddDeviceCertificateRequest" /> from and to a JSON element.
/// </summary>
public static class AddDeviceCertificateRequestJsonSerializer
{
	/// <summary>
	/// Gets a <see cref="AddDeviceCertificateRequest" /> from a JSON element.
	/// </summary>
	/// <param name="element">The element containing the object's details.</param>
	/// <returns>An instance of <see cref="AddDeviceCertificateRequest" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateRequest GetAddDeviceCertificateRequest( this global::System.Text.Json.JsonElement element ) => new AddDeviceCertificateRequest( element );

	/// <summary>
	/// Gets a <see cref="AddDeviceCertificateRequest" /> from a JSON element's child.
	/// </summary>
	/// <param name="element">The element containing the child object's details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <returns>An instance of <see cref="AddDeviceCertificateRequest" />.</returns>
	/// <exception cref="System.MissingFieldException">The child element named <paramref name="propertyName" /> does not exist.</exception>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateRequest GetAddDeviceCertificateRequest( this global::System.Text.Json.JsonElement element, string propertyName )
		=> element.GetObject( propertyName!, GetAddDeviceCertificateRequest );

	/// <summary>
	/// Gets a <see cref="AddDeviceCertificateRequest" /> from a JSON element's child.
	/// </summary>
	/// <param name="element">The element containing the child object's details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <returns>An instance of <see cref="AddDeviceCertificateRequest" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateRequest TryGetAddDeviceCertificateRequest( this global::System.Text.Json.JsonElement element, string propertyName )
		=> element.TryGetObject( propertyName!, GetAddDeviceCertificateRequest );

	/// <summary>
	/// Gets an array of <see cref="AddDeviceCertificateRequest" /> from a JSON element.
	/// </summary>
	/// <param name="element">The element containing the child objects' details.</param>
	/// <returns>An array of <see cref="AddDeviceCertificateRequest" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateRequest> GetAddDeviceCertificateRequestArray( this global::System.Text.Json.JsonElement element )
		=> element.GetObjectArray( GetAddDeviceCertificateRequest );

	/// <summary>
	/// Gets an array of <see cref="AddDeviceCertificateRequest" /> from a JSON element's child.
	/// </summary>
	/// <param name="element">The element containing the child objects' details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <returns>An array of <see cref="AddDeviceCertificateRequest" />.</returns>
	/// <exception cref="System.MissingFieldException">The child element named <paramref name="propertyName" /> does not exist.</exception>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateRequest> GetAddDeviceCertificateRequestArray( this global::System.Text.Json.JsonElement element, string propertyName )
		=> element.GetObjectArray( propertyName!, GetAddDeviceCertificateRequest );

	/// <summary>
	/// Gets an array of <see cref="AddDeviceCertificateRequest" /> from a JSON element's child.
	/// </summary>
	/// <param name="element">The element containing the child objects' details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <returns>An array of <see cref="AddDeviceCertificateRequest" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateRequest> TryGetAddDeviceCertificateRequestArray( this global::System.Text.Json.JsonElement element, string propertyName )
		=> element.TryGetObjectArray( propertyName!, GetAddDeviceCertificateRequest );
}
