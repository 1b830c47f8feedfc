using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Provides methods to serialize and deserialize AddDeviceCertificateNotificationMessage instances.
/// </summary>
public static class AddDeviceCertificateNotificationMessageJsonSerializer
{
	/// <summary>
	/// Gets an instance of an object from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateNotificationMessage GetAddDeviceCertificateNotificationMessage( this JsonElement element )
		=> new AddDeviceCertificateNotificationMessage( element );

	/// <summary>
	/// Gets an instance of an object from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">The property name to get the JSON element from.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateNotificationMessage GetAddDeviceCertificateNotificationMessage( this JsonElement element, string propertyName )
		=> element.GetObject( propertyName, GetAddDeviceCertificateNotificationMessage );

	/// <summary>
	/// Tries to get an instance of an object from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">The property name to get the JSON element from.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateNotificationMessage TryGetAddDeviceCertificateNotificationMessage( this JsonElement element, string propertyName )
		=> element.TryGetObject( propertyName, GetAddDeviceCertificateNotificationMessage );

	/// <summary>
	/// Gets an array of messages from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateNotificationMessage> GetAddDeviceCertificateNotificationMessageArray( this JsonElement element )
		=> element.GetObjectArray( GetAddDeviceCertificateNotificationMessage );

	/// <summary>
	/// Gets an array of objects from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">The property name to get the JSON element from.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateNotificationMessage> GetAddDeviceCertificateNotificationMessageArray( this JsonElement element, string propertyName )
		=> element.GetObjectArray( propertyName, GetAddDeviceCertificateNotificationMessage );

	/// <summary>
	/// Gets an array of objects from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">The property name to get the JSON element from.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateNotificationMessage> TryGetAddDeviceCertificateNotificationMessageArray( this JsonElement element, string propertyName )
		=> element.TryGetObjectArray( propertyName, GetAddDeviceCertificateNotificationMessage );
}
