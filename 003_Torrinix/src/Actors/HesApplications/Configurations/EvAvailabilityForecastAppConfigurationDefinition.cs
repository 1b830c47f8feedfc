/*
 * Holds the EV availability forecast application's configuration, made of the trial start and end
 * dates kept by the base definition plus one optional "test" string. It can be built from plain
 * arguments, a JSON element or an XML element, and written back to JSON or XML. Every path lets
 * the base class handle the trial dates first and then adds only the "test" value, so the two
 * formats stay symmetric.
 */
using System.Text.Json;
using System.Xml;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// The configuration definition of the EV availability forecast application: the trial dates and its "test" value.
/// </summary>
public sealed record EvAvailabilityForecastAppConfigurationDefinition : ApplicationConfigurationDefinition, IEvAvailabilityForecastAppConfigurationDefinition
{
    /// <inheritdoc/>
    public string? TestProp { get; init; }

    /// <summary>
    /// Every argument is optional, so a bare call gives a definition with null test value and null
    /// trial dates.
    /// </summary>
    public EvAvailabilityForecastAppConfigurationDefinition(string? testProp = default, DateTimeOffset? trialEndDate = default, DateTimeOffset? trialStartDate = default)
        : base(trialEndDate, trialStartDate) => TestProp = testProp;

    internal EvAvailabilityForecastAppConfigurationDefinition(JsonElement json) : base(json) => TestProp = json.TryGetString("test");

    /// <summary>
    /// Reads "test" with the caller's prefix and namespace manager, the same ones the base
    /// constructor uses for the trial dates.
    /// </summary>
    internal EvAvailabilityForecastAppConfigurationDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) => TestProp = xmlElement.TryGetStringFromElement("test", defaultPrefix, nsmgr);

    /// <inheritdoc/>
    public override HesApplicationType Type => HesApplicationType.EvAvailabilityForecast;

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base fields go out first, so "test" always follows the trial dates in the written
        // object.
        base.ToJson(writer);
        writer.SafeWriteString("test", TestProp);
    }

    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Passes null prefix and namespace arguments, unlike the XML constructor, which reads with
        // defaultPrefix and nsmgr.
        await writer.SafeWriteStringToElementAsync("test", null, null, TestProp).ConfigureAwait(false);
    }
}
