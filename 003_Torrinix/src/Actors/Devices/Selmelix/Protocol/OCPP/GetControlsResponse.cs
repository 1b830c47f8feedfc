using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Defines the <see cref="GetControlsResponse"/> type.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetControlsResponse")]
public sealed record GetControlsResponse : IGetControlsResponse, IGraphSerializable
{
    ///<inheritdoc cref="Controls"/>
    private readonly IReadOnlyList<IControl>? _controls;

    /// <summary>
    /// Hand-written equivalent of the record's generated EqualityContract, kept so record equality
    /// and copying match the custom Equals below.
    /// </summary>
    private Type EqualityContract => typeof(GetControlsResponse);

    /// <summary>
    /// Creates a new instance of <see cref="GetControlsResponse"/>
    /// </summary>
    /// <param name="controls">List of controls to enforce.</param>
    public GetControlsResponse(IEnumerable<IControl>? controls = null)
    {
        // The sequence is copied into an immutable array, so later changes to the caller's
        // collection do not reach this record; null stays null.
        Controls = controls?.ToImmutableArray();
    }

    internal GetControlsResponse(JsonElement json)
    {
        // A missing "controls" property leaves Controls null, not empty, so equality and output
        // keep absent apart from empty.
        Controls = ControlJsonSerializer.TryGetControlArray(json, propertyName: "controls");
    }

    internal GetControlsResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // defaultPrefix is accepted but not passed on, so control elements are looked up with the
        // namespace manager and the callee's own default prefix.
        Controls = ControlXmlSerializer.TryGetControlArrayFromElement(xmlElement, propertyName: "controls", nsmgr: nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Writing goes through SafeWriteObjectArray, and the null Controls case is left to that
        // helper.
        writer.SafeWriteObjectArray(propertyName: "controls", Controls);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written with no prefix in the IEEE 2030.5 namespace, matching the XmlType
        // attribute on this class.
        await writer.WriteStartElementAsync(default, localName: "GetControlsResponse", ns: "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes must be written before any child element, because XmlWriter cannot add
        // attributes to an element once content has started.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // Returning default gives an already-completed ValueTask with no allocation.
        return default; // no attributes to write
    }

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The prefix and namespace are left default, so the controls elements take on the
        // namespace in scope from the enclosing element.
        await writer.SafeWriteObjectArrayToElementAsync("controls", default, default, Controls).ConfigureAwait(false);
    }

    /// <see cref="IGetControlsResponse.Controls" />
    [JsonPropertyName("controls")]
    [XmlElement("controls")]
    public IReadOnlyList<IControl>? Controls { get { return _controls; } init { _controls = value; } }

    /// <summary>
    /// Determines whether one <see cref="GetControlsResponse"/> is equivalent to another <see cref="GetControlsResponse"/>.
    /// </summary>
    /// <param name="other">The other <see cref="GetControlsResponse"/> to compare.</param>
    /// <returns>True if both <see cref="GetControlsResponse"/> instances are equivalent; otherwise, false</returns>
    public bool Equals(GetControlsResponse? other)
    {
        // Only the Controls sequences are compared, element by element in order, so two responses
        // with the same controls in a different order are not equal.
        return other is { } operand
               ? Controls.AreSequenceEqual(operand.Controls)
               : false;
    }

    /// <summary>
    /// Gets the hash code value for the current object instance.
    /// </summary>
    /// <returns>The 32-bit signed integer hash code for the current object.</returns>
    public override int GetHashCode()
    {
        // The hash is taken from the same ordered sequence that Equals compares, so equal
        // responses produce equal hashes; keep the two in step if the comparison changes.
        return Controls.GetSequentalHashCode();
    }

    /// <summary>
    /// Returns the string representation of the GetControlsResponse object.
    /// </summary>
    /// <returns>A string representation of the GetControlsResponse object.</returns>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(GetControlsResponse));
        builder.Append(" { ");
        // The space before the closing brace is appended only when PrintMembers reports it wrote
        // something; here it always returns true, giving "GetControlsResponse { Controls = ... }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Prints the members of the GetControlsResponse object.
    /// </summary>
    /// <param name="builder">The StringBuilder to append the printed members to.</param>
    /// <returns>A boolean the PrintMembers completed successfully.</returns>
    private bool PrintMembers(StringBuilder builder)
    {
        // Guards against stack overflow when ToString recurses through nested objects, as
        // compiler-generated record printing does.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Controls = ");
        // This appends the list's own ToString, so the output shows the collection type name, not
        // each control.
        builder.Append(Controls);

        return true;
    }

    /// <summary>
    /// Creates a copy of another <see cref="GetControlsResponse"/>.
    /// </summary>
    /// <param name="original">The object to copy.</param>
    private GetControlsResponse(GetControlsResponse original)
    {
        // The copy shares the same list instance, which is safe to share when the list is the
        // immutable array built by the public constructor.
        _controls = original._controls;
    }
}

/// <summary>
/// Provides JSON serialization and deserialization methods for the GetControlsResponse class.
/// </summary>
public static class GetControlsResponseJsonSerializer
{
    /// <summary>
    /// Get a GetControlsResponse object from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to get the GetControlsResponse from.</param>
    /// <returns>The deserialized GetControlsResponse object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetControlsResponse GetGetControlsResponse(this JsonElement element)
    {
        // Parsing is delegated to the internal JSON constructor, so the only property read is
        // "controls".
        return new GetControlsResponse(element);
    }

    /// <summary>
    /// Gets a GetControlsResponse object from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to get the GetControlsResponse from.</param>
    /// <param name="propertyName">The name of the property to get.</param>
    /// <returns>The GetControlsResponse object obtained from the JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetControlsResponse GetGetControlsResponse(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, static json => json.GetGetControlsResponse());
    }

    /// <summary>
    /// Attempts to get a GetControlsResponse object from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to get the GetControlsResponse from.</param>
    /// <param name="propertyName">The name of the property to get.</param>
    /// <returns>The GetControlsResponse deserialized from the JSON element, or null if the property is not found or cannot be converted.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetControlsResponse? TryGetGetControlsResponse(this JsonElement element, string propertyName)
    {
        // Returns null when the property cannot be read, instead of throwing like
        // GetGetControlsResponse.
        return element.TryGetObject(propertyName, static json => json.GetGetControlsResponse());
    }

    /// <summary>
    /// Gets an array of GetControlsResponse objects from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <returns>An array of GetControlsResponse objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetControlsResponse> GetGetControlsResponseArray(this JsonElement element)
    {
        // The element itself is read as the array, with no property lookup.
        return element.GetObjectArray(static json => json.GetGetControlsResponse());
    }

    /// <summary>
    /// Gets an array of GetControlsResponse objects from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>An array of GetControlsResponse objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetControlsResponse> GetGetControlsResponseArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static json => json.GetGetControlsResponse());
    }

    /// <summary>
    /// Retrieves an array of GetControlsResponse objects from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to retrieve the array from.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>
    /// An array of GetControlsResponse objects, or null if the property is not found or is not an array.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetControlsResponse>? TryGetGetControlsResponseArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static json => json.GetGetControlsResponse());
    }
}

/// <summary>
/// Provides methods for deserializing GetControlsResponse objects from XML elements.
/// </summary>
public static class GetControlsResponseXmlSerializer
{
    /// <summary>
    /// Retrieves a GetControlsResponse object from a XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the GetControlsResponse.</param>
    /// <returns>The deserialized GetControlsResponse object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetControlsResponse GetGetControlsResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // This type defaults to the prefix "ns" and a parameterless default namespace manager,
        // unlike the data point readers, which bind "ns" to an explicit namespace.
        return new GetControlsResponse(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Retrieves a GetControlsResponse object from a XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the GetControlsResponse.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>The deserialized GetControlsResponse object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetControlsResponse GetGetControlsResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The resolved prefix and manager are passed through the allocator, so the nested element
        // is read with the same bindings.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (x, defaultPrefix, nsmgr) => x.GetGetControlsResponseFromElement(defaultPrefix: defaultPrefix, nsmgr: nsmgr));
    }

    /// <summary>
    /// Retrieves a GetControlsResponse object from a XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the GetControlsResponse.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>The deserialized GetControlsResponse object, or null if the XML element does not contain a valid GetControlsResponse.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetControlsResponse? TryGetGetControlsResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Gives null when the property cannot be read, so callers can tell absent from present.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (x, defaultPrefix, nsmgr) => x.GetGetControlsResponseFromElement(defaultPrefix: defaultPrefix, nsmgr: nsmgr));
    }

    /// <summary>
    /// Gets an array of GetControlsResponse objects from an XmlElement.
    /// </summary>
    /// <param name="xmlElement">The XmlElement containing the GetControlsResponse objects.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>An array of GetControlsResponse objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetControlsResponse> GetGetControlsResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (x, defaultPrefix, nsmgr) => x.GetGetControlsResponseFromElement(defaultPrefix: defaultPrefix, nsmgr: nsmgr));
    }

    /// <summary>
    /// Attempts to retrieve an array of GetControlsResponse objects from an XmlElement.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to retrieve the GetControlsResponse objects from.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <returns>An array of GetControlsResponse objects, or null if the XmlElement does not match the expected schema.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetControlsResponse>? TryGetGetControlsResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The nullable result separates an absent list from an empty one.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (x, defaultPrefix, nsmgr) => x.GetGetControlsResponseFromElement(defaultPrefix: defaultPrefix, nsmgr: nsmgr));
    }
}
