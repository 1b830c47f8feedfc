/*
 * Holds a request that carries one control object and converts it between in-memory, JSON and XML
 * forms. Each of the three constructors has the base record read the shared fields first, then
 * reads the control from the "data" member. Writing follows the same order: the base writes its
 * fields and this type appends "data" afterwards. Two static classes of extension methods wrap the
 * internal constructors so callers can parse single objects, named properties and arrays from JSON
 * or XML.
 */
using Torrinix.Actors.Devices.Selmelix.Controls;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Equality, hashing and text output are hand-written below, so any field added here must also be
/// added to Equals, GetHashCode, PrintMembers and the copy constructor.
/// </summary>
[XmlType(TypeName="HesApplicationControlRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationControlRequest : HesApplicationRequest, IHesApplicationControlRequest, IEquatable<HesApplicationControlRequest>
{
    /// <summary>
    /// Backing field for Control; Equals, GetHashCode and the copy constructor read this field
    /// directly rather than the property.
    /// </summary>
    private readonly IControl control;

    protected override Type EqualityContract => typeof(HesApplicationControlRequest);

    public HesApplicationControlRequest(IControl control, Guid installationId)
        : base(installationId)
    {
        Control = control;    
    }

    /// <summary>
    /// The base constructor reads the shared fields from the same element, and the control is then
    /// read from its "data" property.
    /// </summary>
    internal HesApplicationControlRequest(JsonElement json)
     : base(json)
    {
        Control = json.GetControl("data");
    }

    /// <summary>
    /// The caller's prefix and namespace manager are used for the base fields, while the "data"
    /// child is looked up with an empty prefix through the same manager.
    /// </summary>
    internal HesApplicationControlRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        Control = xmlElement.GetControlFromElement("data", "", nsmgr);
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base fields are written first so that "data" follows them.
        base.ToJson(writer);
        writer.WriteObject("data", Control);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must be written before any child element, because XmlWriter rejects
        // attributes once element content has started.
        await writer.WriteStartElementAsync(null, "HesApplicationControlRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// Base child elements are written first and the control last as "data" with no prefix or
    /// namespace, so the XML order matches the JSON order.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("data", null, null, Control).ConfigureAwait(false);
    }    
    [XmlElement("data")]
    [JsonPropertyName("data")]
    public IControl Control { get => control; init => control = value; }

    /// <summary>
    /// Every instance reports ControlRequest, however it was built.
    /// </summary>
    [XmlElement("type")]
    [JsonPropertyName("type")]
    public override HesApplicationRequestType Type => HesApplicationRequestType.ControlRequest;

    /// <inheritdoc />
    public override string ToString()
    {
        // Produces text such as "HesApplicationControlRequest { <base members>, Control = X }";
        // PrintMembers here always returns true, so the space before the closing brace is always
        // added.
        System.Text.StringBuilder stringBuilder = new();
        stringBuilder.Append(nameof(HesApplicationControlRequest));
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // The separator is added only when the base printed something, so an empty base gives
        // "Control = X" with no leading comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Control = ");
        // Appending null adds nothing, so a null control prints as "Control = ".
        builder.Append(Control);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
        => base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<IControl>.Default.GetHashCode(control!);

    /// <inheritdoc />
    public bool Equals(HesApplicationControlRequest? other)
        => (object)this == other || (base.Equals((HesApplicationRequest?)other) && System.Collections.Generic.EqualityComparer<IControl>.Default.Equals(this.control, other.control));

    /// <summary>
    /// Used by with-expressions; the copy shares the same control reference and does not clone it,
    /// so the copy and its source point at one control object.
    /// </summary>
    private HesApplicationControlRequest(HesApplicationControlRequest original)
    : base(original)
    {
        this.control = original.control;
    }
}
/// <summary>
/// The parameterless overload calls the internal constructor directly, and the other overloads pass
/// it as the factory to the shared JsonElement helpers; the Try overloads have nullable results.
/// </summary>
public static class HesApplicationControlRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlRequest GetHesApplicationControlRequest(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlRequest GetHesApplicationControlRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetHesApplicationControlRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlRequest? TryGetHesApplicationControlRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetHesApplicationControlRequest);      

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlRequest> GetHesApplicationControlRequestArray(this JsonElement element)
        => element.GetObjectArray(GetHesApplicationControlRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlRequest> GetHesApplicationControlRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetHesApplicationControlRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlRequest>? TryGetHesApplicationControlRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetHesApplicationControlRequest);
}
/// <summary>
/// When no prefix or namespace manager is given, these methods use the prefix "ns" and a manager
/// that binds it to the 2030.5 namespace, then construct or delegate in the same way as the JSON
/// helpers.
/// </summary>
public static class HesApplicationControlRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlRequest GetHesApplicationControlRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlRequest GetHesApplicationControlRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationControlRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlRequest? TryGetHesApplicationControlRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationControlRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlRequest> GetHesApplicationControlRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationControlRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlRequest>? TryGetHesApplicationControlRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationControlRequestFromElement);    
}
