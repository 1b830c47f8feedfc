/*
 * Holds the same solar-panel data as SolarPanel, but can only be built from JSON through its
 * internal constructor and declares no XML reading or writing of its own. It reads and writes
 * "configuration" exactly as SolarPanel does and reports the same Type string. It overrides
 * printing, hashing and equality the same way, so two controllers compare equal only when their
 * base members and configurations match.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

public sealed record SolarPanelController : EdgeDeviceController, ISolarPanel
{
    internal SolarPanelController(JsonElement json)
        : base(json)
        => Configuration = json.TryGetComponentConfiguration("configuration");

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteObject("configuration", Configuration);
    }

    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Devices/SolarPanels/SolarPanel";

    [JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration? Configuration { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append(nameof(SolarPanelController));
        builder.Append(" { ");
        // PrintMembers always returns true here, so the space before '}' is always added.
        if (PrintMembers(builder)) builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        if (base.PrintMembers(builder)) builder.Append(", ");
        builder.Append($"{nameof(Configuration)} = ");
        builder.Append($"{Configuration}");

        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<IComponentConfiguration?>.Default.GetHashCode(Configuration);

    /// <inheritdoc />
    public bool Equals(SolarPanelController? other)
        => ReferenceEquals(this, other) ||
        base.Equals(other) &&
        EqualityComparer<IComponentConfiguration?>.Default.Equals(Configuration, other!.Configuration);
}
