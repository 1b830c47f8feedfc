using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// The configuration definition of the solar forecast application.
/// </summary>
[XmlType(TypeName = "SolarForecastAppConfigurationDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SolarForecastAppConfigurationDefinition : ApplicationConfigurationDefinition, ISolarForecastAppConfigurationDefinition
{
    /// <summary>
    /// This is the only state this record adds. Equality, hashing and the copy constructor all read
    /// this field directly.
    /// </summary>
    private readonly string? testProp;

    /// <inheritdoc/>
    [JsonPropertyName("test")]
    [XmlElement("test")]
    public string? TestProp
    {
        get => testProp;
        init => testProp = value;
    }

    /// <summary>
    /// The base constructor runs first and sets the trial dates. Only the test value is assigned
    /// here.
    /// </summary>
    public SolarForecastAppConfigurationDefinition(string? testProp = default
          , DateTimeOffset? trialEndDate = default
          , DateTimeOffset? trialStartDate = default)
        : base(trialEndDate
             , trialStartDate)
    {
        TestProp = testProp;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SolarForecastAppConfigurationDefinition"/> class using the specified JSON element.
    /// </summary>
    /// <param name="json">The <see cref="JsonElement"/> to use.</param>
    internal SolarForecastAppConfigurationDefinition(JsonElement json)
        : base(json)
    {
        // An absent "test" property leaves TestProp null, and no error is raised.
        TestProp = json.TryGetString("test");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SolarForecastAppConfigurationDefinition"/> class using the provided XML element and namespace manager.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to initialize the instance from.</param>
    /// <param name="defaultPrefix">The default prefix to use for XML serialization.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to manage namespaces during XML serialization.</param>
    internal SolarForecastAppConfigurationDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement
             , defaultPrefix
             , nsmgr)
    {
        // The "test" element is looked up with the caller's prefix and manager. When it is absent,
        // TestProp is null.
        TestProp = xmlElement.TryGetStringFromElement("test", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes the object to the specified <paramref name="writer"/> in JSON format.
    /// </summary>
    /// <param name="writer">The <see cref="Utf8JsonWriter"/> to write the object to.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base members are written first so they come before "test" in the output. The JSON
        // constructor reads by name, so it does not depend on this order.
        base.ToJson(writer);
        // SafeWriteString is given a nullable value. How a null TestProp is written is left to
        // that helper.
        writer.SafeWriteString("test", TestProp);
    }

    /// <summary>
    /// Writes the XML representation of the object asynchronously.
    /// </summary>
    /// <param name="writer">The XML writer to write the object to.</param>
    /// <returns>A <see cref="ValueTask"/> representing the asynchronous operation.</returns>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose or reuse a prefix for the IEEE 2030.5 namespace.
        // The element name matches the XmlType name on the class.
        await writer.WriteStartElementAsync(null, "SolarForecastAppConfigurationDefinition", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);
        // Attributes must be written before any child content. XmlWriter only allows attributes
        // while the start tag is still open.
        await WriteXmlAttributesAsync(writer)
                    .ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
                    .ConfigureAwait(false);
        await writer.WriteEndElementAsync()
                    .ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the XML elements of the <see cref="SolarForecastAppConfigurationDefinition"/> object to the specified XML writer.
    /// </summary>
    /// <param name="writer">The XML writer to write the elements to.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer)
                    .ConfigureAwait(false);
        // The "test" element is written with no prefix or namespace of its own. It therefore takes
        // whatever default namespace is in scope from the enclosing element.
        await writer.SafeWriteStringToElementAsync("test", null, null, TestProp)
                    .ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override HesApplicationType Type => HesApplicationType.SolarForecast;

    /// <inheritdoc />
    public override string ToString()
    {
        // This mirrors the record's generated ToString format. For example:
        // "SolarForecastAppConfigurationDefinition { ...base members..., TestProp = x }".
        var builder = new StringBuilder();
        builder.Append("SolarForecastAppConfigurationDefinition");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }
    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A comma is added only when the base printed something, so there is never a leading ", ".
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("TestProp = ");
        builder.Append(TestProp);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // This uses the same multiplier-and-add combining scheme as the compiler's record hashing.
        // The hash therefore mixes consistently with the base hash, and equal values give equal
        // hashes.
        return base.GetHashCode() * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(testProp);
    }

    /// <inheritdoc />
    public bool Equals(SolarForecastAppConfigurationDefinition? other)
    {
        // Reference equality short-circuits first. The base Equals is expected to handle a null
        // other, so other.testProp is only read after it returns true.
        return (object)this == other || (base.Equals(other) && EqualityComparer<string?>.Default.Equals(testProp, other.testProp));
    }

    /// <summary>
    /// Copy constructor
    /// </summary>
    /// <param name="original">The instance to copy.</param>
    private SolarForecastAppConfigurationDefinition(SolarForecastAppConfigurationDefinition original)
        : base(original)
    {
        // The field is copied directly rather than through the init accessor. This is the path
        // that record "with" expressions use.
        testProp = original.testProp;
    }
}
