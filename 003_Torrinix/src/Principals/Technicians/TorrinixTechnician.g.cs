using System;
using System.Buffers;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Reflection.Metadata;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Linq.Expressions;

using Torrinix;
using Torrinix.Graph.Vertices;
using Torrinix.Graph;
using Torrinix.Principals;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Technicians;

[XmlType("TorrinixTechnician", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TorrinixTechnician : TorrinixPrincipal, ITorrinixTechnician
{
    protected override Type EqualityContract => typeof(TorrinixTechnician);

    public TorrinixTechnician(Guid id, Guid tenantId) : base(id, tenantId) { }

    internal TorrinixTechnician(JsonElement json) : base(json) { }

    internal TorrinixTechnician(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    #region Json Serialization

    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    #endregion

    #region Xml Serialization

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(prefix: null, "TorrinixTechnician", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    #region Properties

    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Principals/Technicians/TorrinixTechnician";

    #endregion

    #region Equality Members

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("TorrinixTechnician");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
      => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(TorrinixTechnician? other) => ReferenceEquals(this, other) || base.Equals(other);

    private TorrinixTechnician(TorrinixTechnician original) : base(original) { }

    #endregion
}

public static class TorrinixTechnicianJsonSerializer
{
    #region Json Serialization

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixTechnician GetTorrinixTechnician(this JsonElement element) => new TorrinixTechnician(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixTechnician GetTorrinixTechnician(this JsonElement element, string propertyName) => element.GetObject(propertyName, e => e.GetTorrinixTechnician());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixTechnician? TryGetTorrinixTechnician(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, e => e.GetTorrinixTechnician());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixTechnician> GetTorrinixTechnicianArray(this JsonElement element) => element.GetObjectArray(e => e.GetTorrinixTechnician());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixTechnician> GetTorrinixTechnicianArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, e => e.GetTorrinixTechnician());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixTechnician>? TryGetTorrinixTechnicianArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, e => e.GetTorrinixTechnician());

    #endregion

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static TorrinixTechnicianController GetTorrinixTechnicianController(this JsonElement element) => new TorrinixTechnicianController(element);
}

public static class TorrinixTechnicianXmlSerializer
{
    #region Xml Deserialization

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixTechnician GetTorrinixTechnicianFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new TorrinixTechnician(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixTechnician? GetTorrinixTechnicianFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixTechnicianFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixTechnician? TryGetTorrinixTechnicianFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixTechnicianFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixTechnician>? GetTorrinixTechnicianArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixTechnicianFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixTechnician>? TryGetTorrinixTechnicianArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixTechnicianFromElement);
    #endregion
}
