using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// A class to de-serialize and serialize a <see cref="AddDeviceCertificateNotificationMessage" /> from and to a JSON element.
/// </summary>
public static class AddDeviceCertificateNotificationMessageJsonSerializer
{
	/// <summary>
	/// Gets a <see cref="AddDeviceCertificateNotificationMessage" /> from a JSON element.
	/// </summary>
	/// <param name="element">The element containing the object's details.</param>
	/// <returns>An instance of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateNotificationMessage GetAddDeviceCertificateNotificationMessage( this global::System.Text.Json.JsonElement element ) => new AddDeviceCertificateNotificationMessage( element );

	/// <summary>
	/// Gets a <see cref="AddDeviceCertificateNotificationMessage" /> from a JSON element's child.
	/// </summary>
	/// <param name="element">The element containing the child object's details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <returns>An instance of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	/// <exception cref="System.MissingFieldException">The child element named <paramref name="propertyName" /> does not exist.</exception>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateNotificationMessage GetAddDeviceCertificateNotificationMessage( this global::System.Text.Json.JsonElement element, string propertyName )
		=> element.GetObject( propertyName!, GetAddDeviceCertificateNotificationMessage );

	/// <summary>
	/// Gets a <see cref="AddDeviceCertificateNotificationMessage" /> from a JSON element's child.
	/// </summary>
	/// <param name="element">The element containing the child object's details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <returns>An instance of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateNotificationMessage TryGetAddDeviceCertificateNotificationMessage( this global::System.Text.Json.JsonElement element, string propertyName )
		=> element.TryGetObject( propertyName!, GetAddDeviceCertificateNotificationMessage );

	/// <summary>
	/// Gets an array of <see cref="AddDeviceCertificateNotificationMessage" /> from a JSON element.
	/// </summary>
	/// <param name="element">The element containing the child objects' details.</param>
	/// <returns>An array of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateNotificationMessage> GetAddDeviceCertificateNotificationMessageArray( this global::System.Text.Json.JsonElement element )
		=> element.GetObjectArray( GetAddDeviceCertificateNotificationMessage );

	/// <summary>
	/// Gets an array of <see cref="AddDeviceCertificateNotificationMessage" /> from a JSON element's child.
	/// </summary>
	/// <param name="element">The element containing the child objects' details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <returns>An array of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	/// <exception cref="System.MissingFieldException">The child element named <paramref name="propertyName" /> does not exist.</exception>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateNotificationMessage> GetAddDeviceCertificateNotificationMessageArray( this global::System.Text.Json.JsonElement element, string propertyName )
		=> element.GetObjectArray( propertyName!, GetAddDeviceCertificateNotificationMessage );

	/// <summary>
	/// Gets an array of <see cref="AddDeviceCertificateNotificationMessage" /> from a JSON element's child.
	/// </summary>
	/// <param name="element">The element containing the child objects' details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <returns>An array of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateNotificationMessage> TryGetAddDeviceCertificateNotificationMessageArray( this global::System.Text.Json.JsonElement element, string propertyName )
		=> element.TryGetObjectArray( propertyName!, GetAddDeviceCertificateNotificationMessage );
}
