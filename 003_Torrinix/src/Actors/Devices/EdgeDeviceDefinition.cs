using Torrinix.Graph;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices;

/// <summary>
/// Represents a EdgeDevice definition.
/// </summary>
[XmlType("EdgeDeviceDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public record EdgeDeviceDefinition
    : VirtualActorDefinition
    , IEdgeDeviceDefinition
{
    /// <summary>Constructs a new EdgeDeviceDefinition instance.</summary>
    public EdgeDeviceDefinition(string name, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null)
        : base(name, description, hashTags, isRemoved, removedDate) { }

    /// <summary>Constructs a new EdgeDeviceDefinition instance.</summary>
    internal EdgeDeviceDefinition(JsonElement json)
        : base(json) { }

    /// <summary>Constructs a new EdgeDeviceDefinition instance.</summary>
    internal EdgeDeviceDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) { }
}
