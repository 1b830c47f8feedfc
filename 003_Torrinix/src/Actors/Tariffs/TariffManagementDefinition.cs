/*
 * Defines the settings for a tariff-management virtual actor. It adds an execution-time string to
 * the name, description, hash tags and removal fields that the base definition keeps. A value can
 * be built directly, parsed from JSON, or parsed from XML in the IEEE 2030.5 namespace, and it is
 * written back in both forms. In every case the base members are handled first, so the extra field
 * comes last. Equality, hashing and printing each extend the base versions with this one field.
 */
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs;

[XmlTypeAttribute(TypeName = "TariffManagementDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TariffManagementDefinition : VirtualActorDefinition, ITariffManagementDefinition
{
    public TariffManagementDefinition(
        string executionTimeUTC,
        string name, string? description = null, IEnumerable<string>? hashTags = null, 
        bool? isRemoved = null, DateTimeOffset? removedDate = null)
        : base(name, description, hashTags, isRemoved, removedDate)
    {
        // Stored as the raw string; no time format is checked or parsed here.
        ExecutionTimeUTC = executionTimeUTC;
    }

    internal TariffManagementDefinition(JsonElement json)
        : base(json)
    {
        ExecutionTimeUTC = json.GetString("executionTimeUTC");
    }

    internal TariffManagementDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Read as a child element using the caller's prefix and namespace manager.
        ExecutionTimeUTC = xmlElement.GetStringFromElement("executionTimeUTC", defaultPrefix, nsmgr);          
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // Written after the base properties, into the same JSON object.
        writer.WriteString("executionTimeUTC", this.ExecutionTimeUTC);
    }

    public async override ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TariffManagementDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public async override ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Base elements come first and executionTimeUTC follows them in document order.
        await writer.WriteStringToElementAsync("executionTimeUTC", null, null, ExecutionTimeUTC).ConfigureAwait(false);
    }
    [JsonPropertyName("executionTimeUTC")]
    [XmlElementAttribute("executionTimeUTC")]
    public string ExecutionTimeUTC { get; init; }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("TariffManagementDefinition");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Always returns true, because the execution time is printed in every case. The comma is added
    /// only when the base printed something, for example "Name = a, ExecutionTimeUTC = 08:00".
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        
        builder.Append("ExecutionTimeUTC = ");
        builder.Append(ExecutionTimeUTC);
        return true;
    }

    public override int GetHashCode()
    {
        // Combines the base hash with the field's hash using a fixed multiplier; a null
        // ExecutionTimeUTC contributes 0, so it still hashes.
        return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ExecutionTimeUTC);
    }

    public bool Equals(TariffManagementDefinition other)
    {
        // A reference match short-circuits; otherwise the base record check and the execution-time
        // string must both agree.
        return (object)this == other || (base.Equals(other) && EqualityComparer<string>.Default.Equals(ExecutionTimeUTC, other.ExecutionTimeUTC));
    }

    /// <summary>
    /// Ties equality to this exact type, so a base definition with equal fields is never equal to
    /// it.
    /// </summary>
    protected override System.Type EqualityContract => typeof(TariffManagementDefinition);
    /// <summary>
    /// Copy constructor used by with-expressions; the base copies its members first, then the
    /// execution time is copied here.
    /// </summary>
    private TariffManagementDefinition(TariffManagementDefinition original)
        : base(original)
    {
        ExecutionTimeUTC = original.ExecutionTimeUTC;

    }
}
