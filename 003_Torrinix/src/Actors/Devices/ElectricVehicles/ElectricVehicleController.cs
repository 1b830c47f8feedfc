using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;

// ReSharper disable MergeIntoPattern

namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// Concrete <see cref="EdgeDeviceController"/> for an
/// <see cref="IElectricVehicle"/>. Extends the base controller with an
/// optional <see cref="IComponentConfiguration"/> that is read from and
/// written to the <c>configuration</c> JSON property.
/// </summary>
public sealed record ElectricVehicleController : EdgeDeviceController, IElectricVehicle
{
    // ---- CONSTRUCTION ------------------------------------------------------

    /// <summary>
    /// Materialization constructor creates a new
    /// <see cref="ElectricVehicleController"/> using the provided
    /// <paramref name="json"/> for external materialization.
    /// </summary>
    /// <param name="json">
    /// A <see cref="JsonElement"/> provided by an
    /// <see cref="ActorMaterializationContext"/> for external materialization.
    /// </param>
    internal ElectricVehicleController(JsonElement json) : base(json)
    {
        // A missing configuration property leaves Configuration null rather than failing
        // construction, so the controller can be read from JSON written without one.
        Configuration = ComponentConfigurationJsonSerializer.TryGetComponentConfiguration(json, "configuration");
    }

    /// <inheritdoc cref="EdgeDeviceController.ToJson"/>
	public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // Written after the base members so the configuration follows the inherited properties in
        // the same object; SafeWriteObject is used because Configuration may be null.
        writer.SafeWriteObject("configuration", Configuration);
    }

    /// <summary>
    /// Gets the <see cref="IVirtualActor"/> type discriminator for contract establishment.
    /// </summary>
    [JsonPropertyName("pk"),
     XmlElement("pk")]
    public override string Type => "Actors/Devices/ElectricVehicles/ElectricVehicle";

    /// <inheritdoc/>
    [JsonPropertyName("configuration"),
     XmlElement("configuration")]
    public IComponentConfiguration Configuration { get; init; }

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(ElectricVehicleController));
        builder.Append(" { ");
        // PrintMembers always returns true here, so a space always precedes the closing brace.
        if (PrintMembers(builder)) builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is added only when the base printed something, which avoids a leading
        // comma before Configuration.
        if (base.PrintMembers(builder))
            builder.Append(", ");

        builder.Append("Configuration = ");
        builder.Append(Configuration);

        return true;
    }
}
