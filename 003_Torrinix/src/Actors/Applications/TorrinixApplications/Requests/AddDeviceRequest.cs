/*
 * Holds an add-device request as an immutable record of a certificate and an edge device, and
 * converts it to and from JSON and XML. It can be built from values, from a JsonElement or from an
 * XmlElement; each path reads the children named cer and device, and ToJson and the XML writers
 * emit those same names. Equality, hashing, ToString and copying follow the record pattern, with
 * EqualityContract as the shared type check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Authentication.Certificates;
using Torrinix.Actors;
using Torrinix.Actors.Devices;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Record representing a request to add a device.
/// It holds the device to add together with its certificate.
/// </summary>
[XmlType ("AddDeviceRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public record AddDeviceRequest
:
    IAddDeviceRequest
{
    /// <inheritdoc />
	[XmlElement ("cer")]
    [JsonPropertyName ("cer")]
    public global::Torrinix.Authentication.Certificates.ICertificate Certificate { get; init; }
	
    /// <inheritdoc />
    [XmlElement ("device")]
    [JsonPropertyName ("device")]
    public global::Torrinix.Actors.Devices.IEdgeDevice Device { get; init; }
    
    /// <summary>
    /// Equals compares this value on both sides, so a derived record that overrides it with its own
    /// type never equals a plain AddDeviceRequest.
    /// </summary>
    protected virtual Type EqualityContract => typeof (AddDeviceRequest);

    public AddDeviceRequest (
        global::Torrinix.Authentication.Certificates.ICertificate certificate,
        global::Torrinix.Actors.Devices.IEdgeDevice device
    )
    {
        Certificate = certificate;
        Device = device;
    }

    internal AddDeviceRequest (
        JsonElement json
    )
    {
        Certificate = json.GetCertificate ("cer");
        Device = json.GetEdgeDevice ("device");
    }

    internal AddDeviceRequest (
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
    {
        Certificate = xmlElement.GetCertificateFromElement("cer", "", nsmgr);
        Device = xmlElement.GetEdgeDeviceFromElement("device", "", nsmgr);
    }

    /// <summary>
    /// Writes only the cer and device entries and no start or end object, so the caller must
    /// already have opened the enclosing JSON object.
    /// </summary>
    public virtual void ToJson (
        Utf8JsonWriter writer
    )
    {
        writer.WriteObject ("cer", Certificate);
        writer.WriteObject ("device", Device);
    }

    public virtual async ValueTask ToXmlAsync (
        XmlWriter writer
    )
    {
        // Attributes must follow the start element and come before any child element, because an
        // XmlWriter accepts attributes only before element content.
        await writer.WriteStartElementAsync (null, "AddDeviceRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
        await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
        await WriteXmlElementsAsync (writer).ConfigureAwait (false);
        await writer.WriteEndElementAsync ().ConfigureAwait (false);
    }

    public virtual ValueTask WriteXmlAttributesAsync (
        XmlWriter writer
    )
    {
        // Writes nothing and returns an already completed ValueTask; an override can add
        // attributes, which ToXmlAsync places before the elements.
        return default;
    }

    public virtual async ValueTask WriteXmlElementsAsync (
        XmlWriter writer
    )
    {
		await writer.WriteObjectToElementAsync ("cer", null, null, Certificate).ConfigureAwait (false);
		await writer.WriteObjectToElementAsync ("device", null, null, Device).ConfigureAwait (false);
    }

    public override string ToString ()
    {
        var sb = new StringBuilder ();
        sb.Append ("AddDeviceRequest");
        sb.Append (" { ");
        if (PrintMembers (sb))
            sb.Append (' ');
        sb.Append ('}');
        return sb.ToString ();
    }

    protected virtual bool PrintMembers (StringBuilder builder)
    {
        // Throws instead of overflowing the stack when nested ToString calls recurse too deeply.
        RuntimeHelpers.EnsureSufficientExecutionStack ();
        
        builder.Append ("Certificate = ");
        builder.Append (Certificate);
        builder.Append (", Device = ");
        builder.Append (Device);
        // Returning true makes ToString add a space before the closing brace, giving
        // AddDeviceRequest { Certificate = A, Device = B }.
        return true;
    }

    public override int GetHashCode ()
    {
        // Combines the contract, then Certificate, then Device, multiplying by -1521134295 before
        // each addition; records equal under Equals use the same three parts and so hash alike.
        return (EqualityComparer<System.Type>.Default.GetHashCode (EqualityContract) * -1521134295 + EqualityComparer<global::Torrinix.Authentication.Certificates.ICertificate>.Default.GetHashCode (Certificate)) * -1521134295 + EqualityComparer<global::Torrinix.Actors.Devices.IEdgeDevice>.Default.GetHashCode (Device);
    }

    public virtual bool Equals (AddDeviceRequest? other)
    {
        return (object) this == other || (
               other is not null
            && EqualityContract == other.EqualityContract
            && EqualityComparer<global::Torrinix.Authentication.Certificates.ICertificate>.Default.Equals (Certificate, other.Certificate)
            && EqualityComparer<global::Torrinix.Actors.Devices.IEdgeDevice>.Default.Equals (Device, other.Device)
        );
    }

    /// <summary>
    /// Used by with expressions; only the two references are copied, so the copy shares the
    /// certificate and device objects.
    /// </summary>
    protected AddDeviceRequest (AddDeviceRequest original)
    {
        Certificate = original.Certificate;
        Device = original.Device;
    }
}
