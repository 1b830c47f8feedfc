/*
 * Describes a support company as a named virtual actor definition, extended with an optional
 * creation date, a default flag and a component configuration. The VirtualActorDefinition base
 * holds the name, description, hash tags and removal state. The three extra values are stored here
 * and are read or written after the base's fields in JSON, XML and ToString output. The JSON and
 * XML constructors let the base parse the shared fields first, then fill in the extras by name.
 */
using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Companies.Support;

[XmlType("SupportCompanyDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SupportCompanyDefinition :
    VirtualActorDefinition,
    ISupportCompanyDefinition
{

    public SupportCompanyDefinition(
        string name,
        IComponentConfiguration? configuration = default,
        long? creationDate = default,
        string? description = default,
        IEnumerable<string>? hashTags = default,
        bool? isDefault = default,
        bool? isRemoved = default,
        DateTimeOffset? removedDate = default) :
        base(name, description, hashTags, isRemoved, removedDate)
    {
        // All three extra values are optional and stay null unless given, so a definition built
        // with only a name carries no date, flag or configuration.
        this.CreationDate = creationDate;
        this.IsDefault = isDefault;
		this.Configuration = configuration;
    }

    internal SupportCompanyDefinition(in JsonElement json) :
        base(json)
    {
	    // Each extra is looked up by property name, so the order of keys in the JSON object does
	    // not matter.
	    this.Configuration = json.TryGetComponentConfiguration("configuration");
        CreationDate = json.TryGetInt64("creationDate");
        IsDefault = json.TryGetBoolean("isDefault");
    }


    internal SupportCompanyDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement, defaultPrefix, nsmgr)
    {
	    // Configuration is looked up with defaultPrefix like the other elements, so changing the
	    // prefix affects configuration, creationDate and isDefault alike.
	    this.Configuration = xmlElement.TryGetComponentConfigurationFromElement("configuration", defaultPrefix, nsmgr);
        this.CreationDate = xmlElement.TryGetInt64FromElement("creationDate", defaultPrefix, nsmgr);
        this.IsDefault = xmlElement.TryGetBooleanFromElement("isDefault", defaultPrefix, nsmgr);
    }


    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // The extras follow the base's properties, and their keys match the ones the JSON
        // constructor reads, which a round trip depends on.
        writer.SafeWriteInt64("creationDate", this.CreationDate);
        writer.SafeWriteBoolean("isDefault", this.IsDefault);
		writer.SafeWriteObject("configuration", this.Configuration);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
	    await writer.WriteStartElementAsync(null, "SupportCompanyDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
	    // Attributes come before child elements, as XmlWriter requires while the start tag is
	    // open.
	    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
	    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
	    await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
	    await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
	    // Default prefix and namespace arguments are passed for each extra element, and the
	    // element names match the ones the XML constructor looks up.
	    await writer.SafeWriteInt64ToElementAsync("creationDate", default, default, this.CreationDate).ConfigureAwait(false);
	    await writer.SafeWriteBooleanToElementAsync("isDefault", default, default, this.IsDefault).ConfigureAwait(false);
	    await writer.SafeWriteObjectToElementAsync("configuration", default, default, this.Configuration).ConfigureAwait(false);
    }


    /// <inheritdoc />
    [JsonPropertyName("creationDate")]
    [XmlElement("creationDate")]
    public long? CreationDate { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("isDefault")]
    [XmlElement("isDefault")]
    public bool? IsDefault { get; init; }


    [JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration? Configuration { get; init; }


    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("SupportCompanyDefinition");
        sb.Append(" { ");
        if (this.PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');

        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        // The comma is added only when the base printed something, so the extras never start with
        // a stray separator.
        if (base.PrintMembers(builder))
            builder.Append(", ");
		builder.Append("CreationDate = ");
		// A null long? or bool? prints as an empty string through Nullable ToString, and a null
		// Configuration appends nothing. So CreationDate 5, IsDefault null and no configuration
		// gives "CreationDate = 5, IsDefault = , Configuration = ".
		builder.Append((CreationDate).ToString());
		builder.Append(", IsDefault = ");
		builder.Append((IsDefault).ToString());
		builder.Append(", Configuration = ");
		builder.Append((Configuration));
        // Returns true even when every extra is null, because the labels are always printed;
        // ToString therefore always adds the space before the closing brace.
        return true;
    }



}
