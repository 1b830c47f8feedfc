using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// A class to de-serialize and serialize an <see cref="AddDeviceCertificateNotificationMessage" /> from and to an XML element.
/// </summary>
public static class AddDeviceCertificateNotificationMessageXmlSerializer
{
	/// <summary>
	/// Gets an <see cref="AddDeviceCertificateNotificationMessage" /> from an XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element containing the object's details.</param>
	/// <param name="defaultPrefix">The default prefix to apply, if any.</param>
	/// <param name="nsmgr">The namespace manager to employ, if any.</param>
	/// <returns>An instance of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateNotificationMessage GetAddDeviceCertificateNotificationMessageFromElement(
		this global::System.Xml.XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default )
		=> new AddDeviceCertificateNotificationMessage( xmlElement, defaultPrefix ?? "ns",
		                                           nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, "ns",
		                                                "urn:ieee:std:2030.5:ns" ) );

	/// <summary>
	/// Gets an <see cref="AddDeviceCertificateNotificationMessage" /> from an XML element's child.
	/// </summary>
	/// <param name="xmlElement">The XML element containing the child object's details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <param name="defaultPrefix">The default prefix to apply, if any.</param>
	/// <param name="nsmgr">The namespace manager to employ, if any.</param>
	/// <returns>An instance of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	/// <exception cref="System.MissingFieldException">The child element named <paramref name="propertyName" /> does not exist.</exception>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateNotificationMessage GetAddDeviceCertificateNotificationMessageFromElement(
		this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default )
		=> xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns",
		                                    nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, "ns",
		                                                    "urn:ieee:std:2030.5:ns" ),
		                                    GetAddDeviceCertificateNotificationMessageFromElement );

	/// <summary>
	/// Gets an <see cref="AddDeviceCertificateNotificationMessage" /> from an XML element's child.
	/// </summary>
	/// <param name="xmlElement">The XML element containing the child object's details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <param name="defaultPrefix">The default prefix to apply, if any.</param>
	/// <param name="nsmgr">The namespace manager to employ, if any.</param>
	/// <returns>An instance of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static AddDeviceCertificateNotificationMessage TryGetAddDeviceCertificateNotificationMessageFromElement(
		this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default )
		=> xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns",
		                                       nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, "ns",
		                                                       "urn:ieee:std:2030.5:ns" ),
		                                       GetAddDeviceCertificateNotificationMessageFromElement );



	/// <summary>
	/// Gets an array of <see cref="AddDeviceCertificateNotificationMessage" /> from an XML element's child.
	/// </summary>
	/// <param name="xmlElement">The XML element containing the child objects' details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <param name="defaultPrefix">The default prefix to apply, if any.</param>
	/// <param name="nsmgr">The namespace manager to employ, if any.</param>
	/// <returns>An array of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	/// <exception cref="System.MissingFieldException">The child element named <paramref name="propertyName" /> does not exist.</exception>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateNotificationMessage> GetAddDeviceCertificateNotificationMessageArrayFromElement(
		this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default )
		=> xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns",
		                                         nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, "ns",
		                                                         "urn:ieee:std:2030.5:ns" ),
		                                         GetAddDeviceCertificateNotificationMessageFromElement );

	/// <summary>
	/// Gets an array of <see cref="AddDeviceCertificateNotificationMessage" /> from an XML element's child.
	/// </summary>
	/// <param name="xmlElement">The XML element containing the child objects' details.</param>
	/// <param name="propertyName">The name of the child element to be retrieved.</param>
	/// <param name="defaultPrefix">The default prefix to apply, if any.</param>
	/// <param name="nsmgr">The namespace manager to employ, if any.</param>
	/// <returns>An array of <see cref="AddDeviceCertificateNotificationMessage" />.</returns>
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<AddDeviceCertificateNotificationMessage> TryGetAddDeviceCertificateNotificationMessageArrayFromElement(
		this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default )
		=> xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns",
		                                            nsmgr ??
		                                            XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, "ns",
			                                            "urn:ieee:std:2030.5:ns" ),
		                                            GetAddDeviceCertificateNotificationMessageFromElement );
}
