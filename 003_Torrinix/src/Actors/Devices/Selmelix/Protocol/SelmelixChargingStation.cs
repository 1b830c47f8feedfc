/*
 * Immutable record for a charging station's model, vendor name, optional serial number and
 * optional firmware data. It is read from JSON or XML through the two internal constructors and
 * written back through ToJson or ToXmlAsync, with both writers emitting the five fields in the
 * same order. ToXmlAsync wraps the child elements from WriteXmlElementsAsync in a
 * SelmelixChargingStation element in the 2030.5 namespace, which is the same name and namespace
 * the XmlType attribute declares. Equality and hashing are hand-written so that the firmware list
 * counts by its contents rather than by its reference.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixChargingStation")]
public sealed record SelmelixChargingStation : ISelmelixChargingStation, IGraphSerializable
{
	/// <summary>
	/// Model and vendorName are the only parameters without defaults, matching the two non-nullable
	/// properties.
	/// </summary>
	public SelmelixChargingStation(string model, string vendorName, string? firmwareVersion = null, IEnumerable<IFirmwareVersion>? firmwareVersions = null, string? serialNumber = null)
	{
		FirmwareVersion = firmwareVersion;
		// A null sequence stays null; otherwise it is copied into an ImmutableArray, so later
		// changes to the caller's sequence do not reach the record.
		FirmwareVersions = firmwareVersions?.ToImmutableArray();
		Model = model;
		SerialNumber = serialNumber;
		VendorName = vendorName;
	}

	/// <summary>
	/// Model and vendorName use the Get readers and the other three use the TryGet readers, in line
	/// with which properties are nullable.
	/// </summary>
	internal SelmelixChargingStation(JsonElement json)
	{
		FirmwareVersion = json.TryGetString("firmwareVersion");
		FirmwareVersions = json.TryGetFirmwareVersionArray("firmwareVersions");
		Model = json.GetString("model");
		SerialNumber = json.TryGetString("serialNumber");
		VendorName = json.GetString("vendorName");
	}

	/// <summary>
	/// The firmware version list is read with defaultPrefix, like the
	/// scalar fields beside it.
	/// </summary>
	internal SelmelixChargingStation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		FirmwareVersion = xmlElement.TryGetStringFromElement("firmwareVersion", defaultPrefix, nsmgr);
		FirmwareVersions = xmlElement.TryGetFirmwareVersionArrayFromElement("firmwareVersions", defaultPrefix, nsmgr);
		Model = xmlElement.GetStringFromElement("model", defaultPrefix, nsmgr);
		SerialNumber = xmlElement.TryGetStringFromElement("serialNumber", defaultPrefix, nsmgr);
		VendorName = xmlElement.GetStringFromElement("vendorName", defaultPrefix, nsmgr);
	}

	/// <summary>
	/// Writes only the properties and never starts or ends an object, so the caller must have an
	/// object open on the writer.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.SafeWriteString("firmwareVersion", FirmwareVersion);
		writer.SafeWriteObjectArray("firmwareVersions", FirmwareVersions);
		writer.WriteString("model", Model);
		writer.SafeWriteString("serialNumber", SerialNumber);
		writer.WriteString("vendorName", VendorName);
	}

	/// <summary>
	/// Attributes are written right after the start element because XmlWriter accepts attributes
	/// only before any child content.
	/// </summary>
	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// write parent element
		await writer.WriteStartElementAsync(prefix: null, localName: "SelmelixChargingStation", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// A completed ValueTask: the type has no XML attributes, but the hook keeps the same call
		// sequence as other writers.
		return default;
	}

	/// <summary>
	/// Elements are written in the same order the XML constructor reads them; optional values go
	/// through the Safe writers.
	/// </summary>
	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.SafeWriteStringToElementAsync("firmwareVersion", null, null, FirmwareVersion).ConfigureAwait(false);
		await writer.SafeWriteObjectArrayToElementAsync("firmwareVersions", null, null, FirmwareVersions).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("model", null, null, Model).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("serialNumber", null, null, SerialNumber).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("vendorName", null, null, VendorName).ConfigureAwait(false);
	}

	[JsonPropertyName("firmwareVersion")]
	[XmlElement("firmwareVersion")]
	public string? FirmwareVersion { get; init; }

	[JsonPropertyName("firmwareVersions")]
	[XmlElement("firmwareVersions")]
	public IReadOnlyList<IFirmwareVersion>? FirmwareVersions { get; init; }

	[JsonPropertyName("model")]
	[XmlElement("model")]
	public string Model { get; init; }

	[JsonPropertyName("serialNumber")]
	[XmlElement("serialNumber")]
	public string? SerialNumber { get; init; }

	[JsonPropertyName("vendorName")]
	[XmlElement("vendorName")]
	public string VendorName { get; init; }

	/// <summary>
	/// Declaring this replaces the record's default member-wise equality, which would compare
	/// FirmwareVersions by reference; the four scalars are compared as one tuple.
	/// </summary>
	public bool Equals(SelmelixChargingStation? other)
	{
		if (other is null)
			return false;

		return ((IStructuralEquatable)(FirmwareVersion, Model, SerialNumber, VendorName)).Equals((other.FirmwareVersion, other.Model, other.SerialNumber, other.VendorName), StructuralComparisons.StructuralEqualityComparer)
			&& FirmwareVersions.AreSequenceEqual(other.FirmwareVersions, null);
	}

	/// <summary>
	/// Kept consistent with Equals: the hash of the scalar tuple is added to the list's hash from
	/// GetSequentalHashCode.
	/// </summary>
	public override int GetHashCode()
		=> ((IStructuralEquatable)(FirmwareVersion, Model, SerialNumber, VendorName)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
			+ FirmwareVersions.GetSequentalHashCode();
}
