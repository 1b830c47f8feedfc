/*
 * Holds a home's electrical settings as an immutable record and moves them between C# objects,
 * JSON and IEEE 2030.5 XML. Values come in through the public constructor, the JSON constructor or
 * the XML constructor, and go out through ToJson or ToXmlAsync. On every path the
 * ComponentConfiguration base handles its shared fields first, and then the six home fields are
 * handled under the same element names. Those names mix camelCase and snake_case, and each one
 * appears in the attributes, the reader and the writer, so renaming one means changing all of them
 * together.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Home;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HomeConfiguration")]
public sealed record HomeConfiguration
:
    ComponentConfiguration,
    IHomeConfiguration
{
    /// <summary>
    /// This is unsigned, so a negative voltage cannot be stored, and both readers fetch it with the
    /// UInt32 helpers to match.
    /// </summary>
    [JsonPropertyName("householdVoltage")]
    [XmlElement("householdVoltage")]
    public uint HouseholdVoltage { get; init; }

    [JsonPropertyName("main_panel_busbar_rating_amps")]
    [XmlElement("main_panel_busbar_rating_amps")]
    public int MainPanelBusbarRatingAmps { get; init; }

    [JsonPropertyName("mainBreakerAmps")]
    [XmlElement("mainBreakerAmps")]
    public uint MainBreakerAmps { get; init; }

    /// <summary>
    /// This is the only nullable setting. Both readers fetch it with Try helpers and both writers
    /// use Safe helpers, while the other five are read with the plain Get helpers.
    /// </summary>
    [JsonPropertyName("profile")]
    [XmlElement("profile")]
    public string? SimulatedLoadProfile { get; init; }

    [JsonPropertyName("sub_panel_busbar_rating_amps")]
    [XmlElement("sub_panel_busbar_rating_amps")]
    public int SubPanelBusbarRatingAmps { get; init; }

    [JsonPropertyName("sub_panel_main_breaker_rating_amps")]
    [XmlElement("sub_panel_main_breaker_rating_amps")]
    public int SubPanelMainBreakerRatingAmps { get; init; }


    /// <summary>
    /// Computed on every read rather than stored, so every HomeConfiguration reports Home whatever
    /// the input, and no constructor sets it.
    /// </summary>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override ConfigurableComponentType Type => ConfigurableComponentType.Home;

    /// <summary>
    /// The parameter order differs from the property order. Positional callers must follow this
    /// list, where mainBreakerAmps comes before the two busbar ratings. isRemoved, isSynced and
    /// simulatedLoadProfile default to null.
    /// </summary>
    public HomeConfiguration(
        uint householdVoltage,
        Guid id,
        bool isInstalled,
        uint mainBreakerAmps,
        int mainPanelBusbarRatingAmps,
        int subPanelBusbarRatingAmps,
        int subPanelMainBreakerRatingAmps,
        bool? isRemoved = null,
        bool? isSynced = null,
        string? simulatedLoadProfile = null
    )
    :
        base(id, isInstalled, isRemoved, isSynced)
    {
        HouseholdVoltage = householdVoltage;
        MainPanelBusbarRatingAmps = mainPanelBusbarRatingAmps;
        MainBreakerAmps = mainBreakerAmps;
        SimulatedLoadProfile = simulatedLoadProfile;
        SubPanelBusbarRatingAmps = subPanelBusbarRatingAmps;
        SubPanelMainBreakerRatingAmps = subPanelMainBreakerRatingAmps;
    }

    /// <summary>
    /// Reached through HomeConfigurationJsonSerializer.GetHomeConfiguration. Every value is looked
    /// up by property name, so the order of the members in the JSON object does not matter here.
    /// </summary>
    internal HomeConfiguration(JsonElement json)
    :
        base(json)
    {
        HouseholdVoltage = json.GetUInt32("householdVoltage");
        MainBreakerAmps = json.GetUInt32("mainBreakerAmps");
        MainPanelBusbarRatingAmps = json.GetInt32("main_panel_busbar_rating_amps");
        SimulatedLoadProfile = json.TryGetString("profile");
        SubPanelBusbarRatingAmps = json.GetInt32("sub_panel_busbar_rating_amps");
        SubPanelMainBreakerRatingAmps = json.GetInt32("sub_panel_main_breaker_rating_amps");
    }

    internal HomeConfiguration(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
    :
        base(xmlElement, defaultPrefix, nsmgr)
    {
        HouseholdVoltage = xmlElement.GetUInt32FromElement("householdVoltage", defaultPrefix, nsmgr);
        MainBreakerAmps = xmlElement.GetUInt32FromElement("mainBreakerAmps", defaultPrefix, nsmgr);
        MainPanelBusbarRatingAmps = xmlElement.GetInt32FromElement("main_panel_busbar_rating_amps", defaultPrefix, nsmgr);
        SimulatedLoadProfile = xmlElement.TryGetStringFromElement("profile", defaultPrefix, nsmgr);
        SubPanelBusbarRatingAmps = xmlElement.GetInt32FromElement("sub_panel_busbar_rating_amps", defaultPrefix, nsmgr);
        SubPanelMainBreakerRatingAmps = xmlElement.GetInt32FromElement("sub_panel_main_breaker_rating_amps", defaultPrefix, nsmgr);
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteUInt32("householdVoltage", HouseholdVoltage);
        writer.WriteInt32("main_panel_busbar_rating_amps", MainPanelBusbarRatingAmps);
        writer.WriteUInt32("mainBreakerAmps", MainBreakerAmps);
        writer.SafeWriteString("profile", SimulatedLoadProfile);
        writer.WriteInt32("sub_panel_busbar_rating_amps", SubPanelBusbarRatingAmps);
        writer.WriteInt32("sub_panel_main_breaker_rating_amps", SubPanelMainBreakerRatingAmps);
    }

    /// <summary>
    /// Writes only the child elements, base ones first, with no enclosing element, so ToXmlAsync or
    /// another caller must already have opened one.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteUInt32ToElementAsync("householdVoltage", null, null, HouseholdVoltage).ConfigureAwait(false);
        await writer.WriteInt32ToElementAsync("main_panel_busbar_rating_amps", null, null, MainPanelBusbarRatingAmps).ConfigureAwait(false);
        await writer.WriteUInt32ToElementAsync("mainBreakerAmps", null, null, MainBreakerAmps).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("profile", null, null, SimulatedLoadProfile).ConfigureAwait(false);
        await writer.WriteInt32ToElementAsync("sub_panel_busbar_rating_amps", null, null, SubPanelBusbarRatingAmps).ConfigureAwait(false);
        await writer.WriteInt32ToElementAsync("sub_panel_main_breaker_rating_amps", null, null, SubPanelMainBreakerRatingAmps).ConfigureAwait(false);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes are written before the child elements because XmlWriter accepts attributes
        // only until content is written into the open element.
        await writer.WriteStartElementAsync(null, "HomeConfiguration", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
}
