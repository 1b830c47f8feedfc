using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Provides methods to serialize and deserialize AddDeviceCertificateRequestMessage instances.
/// </summary>
public static class AddDeviceCertificateRequestMessageXmlSerializer
{
	/// <summary>
	/// Gets an instance of an object from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="defaultPrefix">The default prefix to use if one is not specified in the XML element.  The default value is "ns".</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for the XmlNamespaceManager.  If none is specified, then this will utilize a default namespace manager and add default prefixes "ns" (matching the IEEE 2030.5 specification) and "xsi" (matching XML specification).</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		=> new AddDeviceCertificateRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );

	/// <summary>
	/// Gets an instance of an object from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name to get the XML element from.</param>
	/// <param name="defaultPrefix">The default prefix to use if one is not specified in the XML element.  The default value is "ns".</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for the XmlNamespaceManager.  If none is specified, then this will utilize a default namespace manager and add default prefixes "ns" (matching the IEEE 2030.5 specification) and "xsi" (matching XML specification).</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		=> xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddDeviceCertificateRequestMessageFromElement );

	/// <summary>
	/// Tries to get an instance of an object from the specified XML.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name to get the XML element from.</param>
	/// <param name="defaultPrefix">The default prefix to use if one is not specified in the XML element.  The default value is "ns".</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for the XmlNamespaceManager.  If none is specified, then this will utilize a default namespace manager and add default prefixes "ns" (matching the IEEE 2030.5 specification) and "xsi" (matching XML specification).</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateRequestMessage? TryGetAddDeviceCertificateRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		=> xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddDeviceCertificateRequestMessageFromElement );

	/// <summary>
	/// Gets an array of objects from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name to get the XML element from.</param>
	/// <param name="defaultPrefix">The default prefix to use if one is not specified in the XML element.  The default value is "ns".</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for the XmlNamespaceManager.  If none is specified, then this will utilize a default namespace manager and add default prefixes "ns" (matching the IEEE 2030.5 specification) and "xsi" (matching XML specification).</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateRequestMessage> GetAddDeviceCertificateRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		=> xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddDeviceCertificateRequestMessageFromElement );

	/// <summary>
	/// Gets an array of objects from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name to get the XML element from.</param>
	/// <param name="defaultPrefix">The default prefix to use if one is not specified in the XML element.  The default value is "ns".</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for the XmlNamespaceManager.  If none is specified, then this will utilize a default namespace manager and add default prefixes "ns" (matching the IEEE 2030.5 specification) and "xsi" (matching XML specification).</param>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateRequestMessage> TryGetAddDeviceCertificateRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		=> xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddDeviceCertificateRequestMessageFromElement );
}
