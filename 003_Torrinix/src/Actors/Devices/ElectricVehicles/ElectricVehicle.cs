namespace Torrinix.Actors.Devices.ElectricVehicles;

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

/// <summary>
///     Class ElectricVehicle. This class cannot be inherited.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(ElectricVehicle))]
public sealed record ElectricVehicle : EdgeDevice, IElectricVehicle
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="ElectricVehicle" /> class.
    /// </summary>
    /// <param name="id">The unique identifier.</param>
    /// <param name="name">The name or key.</param>
    /// <param name="ownerId">The owner identifier.</param>
    /// <param name="configuration">The configuration.</param>
    /// <param name="description">Gets the description.</param>
    /// <param name="hashTags">Gets the hash tags.</param>
    /// <param name="isRemoved">A value indicating whether this instance is removed.</param>
    /// <param name="removedDate">Gets the removed date.</param>
    /// <param name="roleScopes">The role scopes.</param>
    public ElectricVehicle(Guid id,
                           string name,
                           Guid ownerId,
                           IComponentConfiguration?
                               configuration = null,
                           string?          description   = null,
                           IEnumerable<string>? hashTags  = null,
                           bool?                isRemoved = null,
                           DateTimeOffset?      removedDate  = null,
                           IRoleScopes?         roleScopes  = null) : base(id, name, ownerId, description, hashTags,
        isRemoved, removedDate, roleScopes) => Configuration = configuration;

    /// <summary>
    /// Initializes a new instance of the <see cref="ElectricVehicle"/> class.
    /// </summary>
    /// <param name="json">The json.</param>
    internal ElectricVehicle(JsonElement json) : base(json) =>
        Configuration = json.TryGetComponentConfiguration("configuration");


    /// <summary>
    /// The nested configuration is looked up with defaultPrefix. Its
    /// element is therefore resolved the same way as the members that the base constructor reads
    /// with defaultPrefix.
    /// </summary>
    internal ElectricVehicle(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement, defaultPrefix, nsmgr) =>
        Configuration = xmlElement.TryGetComponentConfigurationFromElement("configuration",
            defaultPrefix,
            nsmgr);

    /// <summary>
    ///     Gets the edge device type.
    /// </summary>
    [XmlElement("pk")]
    [JsonPropertyName("pk")]
    public override string Type => "Actors/Devices/ElectricVehicles/ElectricVehicle";

    /// <summary>
    /// Gets the configuration.
    /// </summary>
    /// <value>The configuration.</value>
    [XmlElement("configuration")]
    [JsonPropertyName("configuration")]
    public IComponentConfiguration? Configuration { get; init; }

    /// <summary>
    /// Returns a <see cref="string" /> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="string" /> that represents this instance.</returns>
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append(nameof(ElectricVehicle));
        builder.Append(" { ");

        // A space goes before the closing brace only when members were printed, matching the
        // record ToString layout.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }
    /// <summary>
    /// Writes the json.
    /// </summary>
    /// <param name="writer">The writer.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Writes only the property list inside an object the caller has opened. The configuration
        // is written after the base members, and the Safe* writer handles a null configuration.
        base.ToJson(writer);
        writer.SafeWriteObject("configuration", Configuration);
    }

    /// <summary>
    /// Prints the members.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <returns>[true] if the members are printed; otherwise [false].</returns>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator after the base output is added only when the base printed something, so
        // "Configuration = " is never preceded by a stray comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("Configuration = ");
        builder.Append(Configuration);

        return true;
    }
    /// <summary>
    /// Asynchronously writes the XML this instance to an <see cref="XmlWriter" />.
    /// </summary>
    /// <param name="writer">The <see cref="XmlWriter" /> instance.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Uses the same namespace as the XmlType attribute, so readers that bind "ns" to it can
        // find the children.
        await writer.WriteStartElementAsync(null, nameof(ElectricVehicle), "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Generates the Xml elements associated with this instance.
    /// </summary>
    /// <param name="writer">The writer.</param>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // The configuration follows the base elements, and the Safe* writer handles a null
        // configuration.
        await writer.SafeWriteObjectToElementAsync("configuration", null, null, Configuration)
                    .ConfigureAwait(false);
    }
}
