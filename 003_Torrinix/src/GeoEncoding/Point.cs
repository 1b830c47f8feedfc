/*
 * An immutable point geometry whose Coordinates hold longitude first, then latitude, then an
 * optional altitude. It can be built from numbers, from a coordinate sequence with a calculation
 * method and usage types, or read from a JSON or XML element. It writes back to JSON, or to an XML
 * Point element in the urn:ieee:std:2030.5:ns namespace, by running the base Geometry writers
 * first and then adding coordinates. Equality compares coordinates by content, and
 * PointJsonSerializer exposes the JSON constructor to the shared object and array readers.
 */
namespace Torrinix.GeoEncoding;

using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Point")]
public sealed record Point : Geometry, IPoint
{
    public Point(double latitude, double longitude, double? altitude = null) : base(null, null)
    {
        // The order is swapped relative to the parameters: Point(50, 10) stores [10, 50], and
        // Point(50, 10, 200) stores [10, 50, 200].
        Coordinates = altitude.HasValue ? new double[] { longitude, latitude, altitude.Value } : new double[] { longitude, latitude };
    }

    /// <summary>
    /// The base reads the shared Geometry members from the same element, and this constructor then
    /// takes the coordinates property as a double array.
    /// </summary>
    internal Point(System.Text.Json.JsonElement json) : base(json) => Coordinates = json.GetDoubleArray("coordinates");

    internal Point(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) => Coordinates = xmlElement.GetDoubleArrayFromElement("coordinates", defaultPrefix, nsmgr);

    /// <summary>
    /// ToImmutableArray copies the sequence, so later changes to the caller's collection do not
    /// reach the point.
    /// </summary>
    public Point(IEnumerable<double> coordinates, string calculationMethod = default, IEnumerable<string> usageTypes = default) : base(calculationMethod, usageTypes)
    {
        Coordinates = coordinates.ToImmutableArray();
    }

    /// <inheritdoc cref="Geometry.Type" />
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override GeometryType Type => GeometryType.Point;

    /// <summary>
    /// Base members are written first so that coordinates follow them inside the object the caller
    /// has already opened.
    /// </summary>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteDoubleArray("coordinates", Coordinates);
    }

    public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Opens the element with no prefix in the namespace used by the XmlType attribute.
        // Attributes are written before child elements because an XmlWriter cannot add attributes
        // once content has started.
        await writer.WriteStartElementAsync(default, "Point", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        // Child order is base elements first, then coordinates, matching the JSON output.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteDoubleArrayToElementAsync("coordinates", default, default, Coordinates).ConfigureAwait(false);
    }

    [JsonPropertyName("coordinates")]
    [XmlElement("coordinates")]
    public IReadOnlyList<double> Coordinates { get; init; }

    #region Equality

    /// <inheritdoc/>
    public bool Equals(Point other)
    {
        // Coordinates are compared element by element, so two points built from separate arrays
        // holding the same values are equal.
        return other != default
            && base.Equals(other)
            && Type.Equals(other.Type)
            && Coordinates.AreSequenceEqual(other.Coordinates);
    }

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode() * 16777619 + Type.GetHashCode() + Coordinates.GetSequentalHashCode();
    #endregion

    #region ToString

    /// <inheritdoc/>
    public override string ToString()
    {
        // Builds the "Point { ... }" shape, adding the space before the closing brace only when
        // PrintMembers reports that it wrote something.
        var builder = new StringBuilder();
        builder.Append("Point");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A separator is added only when the base wrote members. The method always returns true
        // because Coordinates is always printed.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("Coordinates = ");
        builder.Append(Coordinates);
        return true;
    }
    #endregion
}

/// <summary>
/// JSON read helpers that pass the internal JsonElement constructor to the generic single, optional
/// and array readers. Callers get a Point, or a list of points, from an element or from a named
/// property.
/// </summary>
public static class PointJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Point GetPoint(this System.Text.Json.JsonElement element) => new Point(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Point GetPoint(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject(propertyName, GetPoint);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Point TryGetPoint(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetPoint);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Point> GetPointArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetPoint);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Point> GetPointArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetPoint);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Point> TryGetPointArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetPoint);
}
