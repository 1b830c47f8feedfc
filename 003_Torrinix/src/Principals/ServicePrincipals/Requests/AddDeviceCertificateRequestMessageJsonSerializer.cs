using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Provides methods to serialize and deserialize AddDeviceCertificateRequestMessage instances.
/// </summary>
public static class AddDeviceCertificateRequestMessageJsonSerializer
{
	/// <summary>
	/// Gets an instance of an object from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessage( this JsonElement element )
		=> new AddDeviceCertificateRequestMessage( element );

	/// <summary>
	/// Gets an instance of an object from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">The property name to get the JSON element from.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessage( this JsonElement element, string propertyName )
		=> element.GetObject( propertyName, GetAddDeviceCertificateRequestMessage );

	/// <summary>
	/// Tries to get an instance of an object from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">The property name to get the JSON element from.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateRequestMessage TryGetAddDeviceCertificateRequestMessage( this JsonElement element, string propertyName )
		=> element.TryGetObject( propertyName, GetAddDeviceCertificateRequestMessage );

	/// <summary>
	/// Gets an array of messages from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateRequestMessage> GetAddDeviceCertificateRequestMessageArray( this JsonElement element )
		=> element.GetObjectArray( GetAddDeviceCertificateRequestMessage );

	/// <summary>
	/// Gets an array of objects from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">The property name to get the JSON element from.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateRequestMessage> GetAddDeviceCertificateRequestMessageArray( this JsonElement element, string propertyName )
		=> element.GetObjectArray( propertyName, GetAddDeviceCertificateRequestMessage );

	/// <summary>
	/// Gets an array of objects from the specified JSON element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">The property name to get the JSON element from.</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateRequestMessage> TryGetAddDeviceCertificateRequestMessageArray( this JsonElement element, string propertyName )
		=> element.TryGetObjectArray( propertyName, GetAddDeviceCertificateRequestMessage );
}
