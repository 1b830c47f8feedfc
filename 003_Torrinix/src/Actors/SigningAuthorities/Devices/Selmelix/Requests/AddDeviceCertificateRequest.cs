using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// A class representing an AddDeviceCertificate request.
/// </summary>
[XmlType( TypeName = "AddDeviceCertificateRequest", Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record AddDeviceCertificateRequest : IAddDeviceCertificateRequest
{
	/// <summary>
	/// Initialises a new instance of the <see cref="AddDeviceCertificateRequest" />.
	/// </summary>
	/// <param name="certificateRequest">The device's certificate signing request (CSR).</param>
	/// <param name="device">The device detauils.</param>
	public AddDeviceCertificateRequest( string certificateRequest, ISelmelixDevice device ) {
		CertificateRequest = certificateRequest;
		Device = device;
	}
	/// <summary>
	/// Initialises a new instance of the <see cref="AddDeviceCertificateRequest" /> class using the specified JSON element.
	/// </summary>
	/// <param name="json">A JSON element holding the values to populate the instance.</param>
	internal AddDeviceCertificateRequest( JsonElement json ) {
		// The JSON name "csr" must match the JsonPropertyName on CertificateRequest and the name
		// ToJson writes, or the round trip loses the value.
		CertificateRequest = json.GetString( "csr" );
		Device = json.GetSelmelixDevice( "device" );
	}
	/// <summary>
	/// Initialises a new instance of the <see cref="AddDeviceCertificateRequest" /> class using the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element holding the values to populate the instance.</param>
	/// <param name="defaultPrefix">The default prefix, if any, to assume for relevant child elements when reading the XML element.</param>
	/// <param name="nsmgr">The namepace manager, if any, to use when reading the XML element.</param>
	internal AddDeviceCertificateRequest( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) {
		CertificateRequest = xmlElement.GetStringFromElement( "csr", defaultPrefix, nsmgr );
		// The device is read with defaultPrefix, so its child elements are looked up in the same
		// namespace as the other children.
		Device = xmlElement.GetSelmelixDeviceFromElement( "device", defaultPrefix, nsmgr );
	}



	/// <inheritdoc/>
	public void ToJson( Utf8JsonWriter writer ) {
		// This writes properties only; the caller must already have opened the enclosing JSON
		// object.
		writer.WriteString( "csr", CertificateRequest );
		writer.WriteObject( "device", Device );
	}

	/// <inheritdoc/>
	public async ValueTask ToXmlAsync( XmlWriter writer ) {
		await writer.WriteStartElementAsync( null, "AddDeviceCertificateRequest", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}



	/// <inheritdoc/>

	public ValueTask WriteXmlAttributesAsync( XmlWriter writer ) {
		// This record has no XML attributes, but the method stays so that ToXmlAsync can call
		// attributes then elements in the same order as other messages.
		return ValueTask.CompletedTask;
	}

	/// <inheritdoc/>

	public async ValueTask WriteXmlElementsAsync( XmlWriter writer ) {
		// The element order, csr first and then device, fixes the XML layout the reader sees.
		await writer.WriteStringToElementAsync( "csr", null, null, CertificateRequest ).ConfigureAwait( false );
		await writer.WriteObjectToElementAsync( "device", null, null, Device ).ConfigureAwait( false );
	}






	/// <inheritdoc/>
	[JsonPropertyName( "csr" )]
	[XmlElement( "csr" )]
	public string CertificateRequest { get; init; }

	/// <inheritdoc/>
	[JsonPropertyName( "device" )]
	[XmlElement( "device" )]
	public ISelmelixDevice Device { get; init; }

	/// <inheritdoc/>
	public override string ToString() {
		StringBuilder sb = new StringBuilder();
		sb.Append( "AddDeviceCertificateRequest" );
		sb.Append( " { " );
		if ( PrintMembers( sb ) ) {
			sb.Append( ' ' );
		}
		sb.Append( '}' );
		return sb.ToString();
	}

	/// <inheritdoc/>
	private bool PrintMembers( StringBuilder builder ) {
		// Printing Device can call ToString on nested objects, so this throws
		// InsufficientExecutionStackException rather than overflowing the stack when the nesting
		// is very deep.
		RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append( "CertificateRequest = " );
		builder.Append( CertificateRequest );
		builder.Append( ", Device = " );
		builder.Append( Device );
		return true;
	}
	/// <inheritdoc/>
	public override int GetHashCode() {
		// The hash combines the type, the CSR and the device, the same fields Equals compares, so
		// equal records hash alike. For example, a null CSR contributes 0 through the default
		// comparer.
		return ( EqualityContract.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode( CertificateRequest ) ) * -1521134295 + EqualityComparer<ISelmelixDevice>.Default.GetHashCode( Device );
	}
	/// <inheritdoc/>
	private Type EqualityContract => typeof(AddDeviceCertificateRequest);
	/// <inheritdoc/>
	public bool Equals( AddDeviceCertificateRequest other ) {
		// Comparing EqualityContract means two records of different types never compare equal,
		// even when their fields match.
		return ReferenceEquals( this, other ) || ( other is not null && EqualityContract == other.EqualityContract
		                                                             && EqualityComparer<string>.Default.Equals( CertificateRequest, other.CertificateRequest )
		                                                             && EqualityComparer<ISelmelixDevice>.Default.Equals( Device, other.Device ) );
	}
	/// <summary>
	/// An internal primary constructor for copying the <see cref="AddDeviceCertificateRequest" />.
	/// </summary>
	/// <param name="original">Such an instance of a <see cref="AddDeviceCertificateRequest" />.</param>
	private AddDeviceCertificateRequest( AddDeviceCertificateRequest original ) {
		// This is a shallow copy: the copy shares the same device instance as the original.
		CertificateRequest = original.CertificateRequest;
		Device = original.Device;
	}
}
