/*
 * Data shapes for a utility rate payload read with System.Text.Json, with each property bound to
 * the JSON key named in its JsonPropertyName attribute. OpeneiEntity is the root that holds the
 * item list. Each OpeneiItem describes one rate with its fixed and minimum charges, schedules and
 * nested energy rate entries, and OpeneiEnergyRateStructure holds a single rate entry.
 */
using System.Text.Json.Serialization;

namespace Torrinix.Common.Services.Tariff.Models;

public class OpeneiEnergyRateStructure
{
    [JsonPropertyName("adj")]
    public double? Adj { get; set; }

    [JsonPropertyName("max")]
    public double? Max { get; set; }

    /// <summary>
    /// Non-nullable, so an entry with no "rate" key deserializes as 0 rather than null, while the
    /// other numbers stay null.
    /// </summary>
    [JsonPropertyName("rate")]
    public double Rate { get; set; } = default!;

    [JsonPropertyName("sell")]
    public double? Sell { get; set; }

    [JsonPropertyName("unit")]
    public string? Unit { get; set; } = default!;
}

public class OpeneiEntity
{
    /// <summary>
    /// Null when the payload has no "items" key.
    /// </summary>
    [JsonPropertyName("items")]
    public List<OpeneiItem>? Items { get; set; }
}

public class OpeneiItem
{
    [JsonPropertyName("country")]
    public string Country { get; set; } = string.Empty;

    [JsonPropertyName("desctiption")]
    public string? Description { get; set; }

    [JsonPropertyName("enddate")]
    public int? Enddate { get; set; }

    [JsonPropertyName("energycomments")]
    public string? Energycomments { get; set; }

    /// <summary>
    /// Two levels of lists: each inner list is a group of rate entries, and an absent key leaves
    /// the whole property null.
    /// </summary>
    [JsonPropertyName("energyratestructure")]
    public List<List<OpeneiEnergyRateStructure>>? Energyratestructure { get; set; }

    [JsonPropertyName("energyweekdayschedule")]
    public List<List<int>>? Energyweekdayschedule { get; set; }

    [JsonPropertyName("energyweekendschedule")]
    public List<List<int>>? Energyweekendschedule { get; set; }

    [JsonPropertyName("fixedchargeeaaddl")]
    public double? Fixedchargeeaaddl { get; set; }

    [JsonPropertyName("fixedchargefirstmeter")]
    public double? Fixedchargefirstmeter { get; set; }

    [JsonPropertyName("fixedchargeunits")]
    public string? Fixedchargeunits { get; set; }

    [JsonPropertyName("label")]
    public string Label { get; set; } = string.Empty;

    [JsonPropertyName("mincharge")]
    public double? Mincharge { get; set; }

    [JsonPropertyName("minchargeunits")]
    public string? Minchargeunits { get; set; }

    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    [JsonPropertyName("revisions")]
    public List<int>? Revisions { get; set; }

    [JsonPropertyName("servicetype")]
    public string Servicetype { get; set; } = string.Empty;

    [JsonPropertyName("source")]
    public string Source { get; set; } = string.Empty;

    [JsonPropertyName("sourceparent")]
    public string? Sourceparent { get; set; }

    /// <summary>
    /// Non-nullable, unlike Enddate: a missing "startdate" reads as 0, while a missing "enddate"
    /// reads as null.
    /// </summary>
    [JsonPropertyName("startdate")]
    public int Startdate { get; set; }

    [JsonPropertyName("uri")]
    public string Uri { get; set; } = string.Empty;

    [JsonPropertyName("utility")]
    public string Utility { get; set; } = string.Empty;
}
