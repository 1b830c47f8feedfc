using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.GeoEncoding;

/// <summary>
/// Base grid geometry.
/// </summary>
[XmlType(TypeName = "Geometry", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract record Geometry : IGeometry
{
    /// <summary>
    /// Calculation method.
    /// </summary>
    private readonly string? calculationMethod;

    /// <summary>
    /// Usage types.
    /// </summary>
    private readonly IReadOnlyList<string>? usageTypes;

    /// <summary>
    /// Gets the Type.
    /// </summary>
    /// <returns>
    /// A <see cref="GeometryType" /> that represents the Type property.
    /// </returns>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public abstract GeometryType Type { get; }

    /// <summary>
    /// Gets or initializes the calculation method.
    /// </summary>
    /// <returns>
    /// A <see cref="string" /> that represents the CalculationMethod property.
    /// </returns>
    [JsonPropertyName("calculationMethod")]
    [XmlElement("calculationMethod")]
    public string? CalculationMethod { get => calculationMethod; init => calculationMethod = value; }

    /// <summary>
    /// Gets or initializes the usage types.
    /// </summary>
    /// <returns>
    /// A <see cref="IReadOnlyList{T}" /> that represents the UsageTypes property.
    /// </returns>
    [JsonPropertyName("usageTypes")]
    [XmlElement("usageTypes")]
    public IReadOnlyList<string>? UsageTypes { get => usageTypes; init => usageTypes = value; }
    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="Geometry"/> class.
    /// </summary>
    protected Geometry(string? calculationMethod = default, IEnumerable<string>? usageTypes = default)
    {
        CalculationMethod = calculationMethod;
        // Materialized into an immutable array, so later changes to the caller's sequence do not
        // reach this instance; a null argument stays null rather than becoming empty.
        UsageTypes = usageTypes?.ToImmutableArray();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Geometry"/> class.
    /// </summary>
    protected Geometry(JsonElement json)
    {
        // Type is abstract and is read here inside the base constructor, so each derived record
        // must return its discriminator without depending on its own constructor having run. A
        // "type" value that differs from the concrete record's Type is rejected before any other
        // field is read.
        if (json.GetGeometryType("type") != Type)
            throw new JsonException("Invalid discriminator specified.");
        CalculationMethod = json.TryGetString("calculationMethod");
        UsageTypes = json.TryGetStringArray("usageTypes");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Geometry"/> class.
    /// </summary>
    protected Geometry(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The type element is looked up with defaultPrefix, as are the other two fields. A
        // mismatch throws JsonException even on the XML
        // path, so callers catch one exception type for both formats.
        if (xmlElement.GetGeometryTypeFromElement("type", defaultPrefix, nsmgr) != Type)
            throw new JsonException("Invalid discriminator specified.");
        CalculationMethod = xmlElement.TryGetStringFromElement("calculationMethod", defaultPrefix, nsmgr);
        UsageTypes = xmlElement.TryGetStringArrayFromElement("usageTypes", defaultPrefix, nsmgr);
    }
    #endregion

    #region IJsonSerialize
    /// <summary>
    /// Serialize to JSON using the specified writer.
    /// </summary>
    public virtual void ToJson(Utf8JsonWriter writer)
    {
        // The calculation method and usage types go through the Safe writers, which take nullable
        // values, while the type discriminator is always written.
        writer.SafeWriteString("calculationMethod", CalculationMethod);
        writer.WriteStringEnum("type", Type);
        writer.SafeWriteStringArray("usageTypes", UsageTypes);
    }
    #endregion

    #region IXmlSerialize
    /// <summary>
    /// Serialize to XML using the specified writer.
    /// </summary>
    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name is always "Geometry" in the 2030.5 namespace, whatever the concrete
        // record is; the concrete kind is carried only by the type child element.
        await writer.WriteStartElementAsync(default, "Geometry", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the primitive XML attributes to the element using the specified writer.
    /// </summary>
    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Writes the primitive XML properties to the element using the specified writer.
    /// </summary>
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The child elements are written in this order: calculationMethod, type, usageTypes.
        await writer.SafeWriteStringToElementAsync("calculationMethod", default, default, CalculationMethod).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("type", default, default, Type).ConfigureAwait(false);
        await writer.SafeWriteStringArrayToElementAsync("usageTypes", default, default, UsageTypes).ConfigureAwait(false);
    }
    #endregion

    #region IEquatable
    /// <summary>
    /// Determines whether the specified <see cref="Geometry" /> is equal to this instance.
    /// </summary>
    public virtual bool Equals(Geometry? other)
        => other is not null && (CalculationMethod, Type).Equals((other.CalculationMethod, other.Type)) && UsageTypes.AreSequenceEqual(other.UsageTypes);

    /// <summary>
    /// Added hash parts follow the same fields as Equals; usage types are hashed by sequence, so
    /// two equal lists held in different collection instances hash the same.
    /// </summary>
    public override int GetHashCode()
        => (CalculationMethod, Type).GetHashCode() + UsageTypes.GetSequentalHashCode();

    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(nameof(Geometry));
        stringBuilder.Append(" { ");
        // PrintMembers always returns true, so the space before the closing brace is always added,
        // for example "Geometry { CalculationMethod = m, Type = Point, UsageTypes = ... }".
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("CalculationMethod = ");
        builder.Append(CalculationMethod);
        builder.Append(", Type = ");
        builder.Append(Type.ToString());
        builder.Append(", UsageTypes = ");
        // Appends the list object itself, not its items, so the text shows whatever the
        // collection's ToString returns.
        builder.Append(UsageTypes);
        return true;
    }

    protected virtual Type EqualityContract => typeof(Geometry);
    /// <summary>
    /// Copy constructor used by record "with" expressions. It copies the backing fields directly,
    /// so the usage-type list is shared with the original and not copied.
    /// </summary>
    protected Geometry(Geometry original)
    {
        calculationMethod = original.calculationMethod;
        usageTypes = original.usageTypes;
    }
    #endregion
}
