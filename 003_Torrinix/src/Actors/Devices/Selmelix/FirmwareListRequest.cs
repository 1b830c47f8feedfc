using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "FirmwareListRequest")]
public sealed partial record FirmwareListRequest : IFirmwareListRequest
{
    /// <summary>
    /// Model of the device
    /// </summary>
    [XmlElement("model"), JsonPropertyName("model")]
	public string? Model { get; init; }

    /// <summary>
    /// Type of the device
    /// </summary>
    [XmlElement("type"), JsonPropertyName("type")]
	public string? Type { get; init; }

    /// <summary>
    /// Version of the device
    /// </summary>
    [XmlElement("version"), JsonPropertyName("version")]
	public string? Version { get; init; }

    /// <summary>
    /// Constructor. 
    /// </summary>
    public FirmwareListRequest(string? model = null, string? type = null, string? version = null)
    {
        // All three values are optional; leaving any of them null is allowed and each is stored as
        // given.
        Model = model;
        Type = type;
        Version = version;
    }
}
