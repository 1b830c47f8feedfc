/*
 * Describes a tariff as a configurable component. The base ComponentConfiguration carries the id
 * and the installed, removed and synced flags, and this record adds the meter ids, tariff name,
 * tariff structure text and utility. The public constructor sets every required member, so callers
 * can create instances without an object initializer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Configuration;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffConfiguration")]
public sealed partial record TariffConfiguration : ComponentConfiguration, ITariffConfiguration
{
	/// <summary>
    /// Components supported by this tariff as space delimited mRIDs
    /// </summary>
    [XmlElement("meter"), JsonPropertyName("meter")]
    public required string? MeterId { get; init; }

    /// <summary>
    /// Name of Tariff
    /// </summary>
    [XmlElement("name"), JsonPropertyName("name")]
    public required string TariffName { get; init; }

    /// <summary>
    /// Tariff structure JSON
    /// </summary>
    [XmlElement("tariff"), JsonPropertyName("tariff")]
    public required string? TariffStructure { get; init; }

    /// <summary>
    /// This value is the same for every instance and has no setter, so neither a constructor nor an
    /// initializer can change it.
    /// </summary>
    [XmlElement("type"), JsonPropertyName("type")]
    public override ConfigurableComponentType Type => ConfigurableComponentType.Tariff;

    /// <summary>
    /// Utility
    /// </summary>
    [XmlElement("utility"), JsonPropertyName("utility")]
    public required string Utility { get; init; }

    /// <summary>
    /// Constructor. 
    /// </summary>
    [SetsRequiredMembers]
    public TariffConfiguration(Guid id, bool isInstalled, string tariffName, string utility,
		bool? isRemoved = null, bool? isSynced = null, string? meterId = null, string? tariffStructure = null) : base(id, isInstalled, isRemoved, isSynced)
	{
        // MeterId and TariffStructure are required but may be left null when their optional
        // arguments are omitted. [SetsRequiredMembers] makes the compiler treat this constructor
        // as setting them.
        MeterId = meterId;
        TariffName = tariffName;
		TariffStructure = tariffStructure;
        Utility = utility;
	}
}
