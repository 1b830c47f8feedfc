using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Torrinix.Principals.Groups;
using Torrinix.Principals.ServicePrincipals;
using Torrinix.Principals.Technicians;
using Torrinix.Principals.Users;

namespace Torrinix.Principals;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TorrinixPrincipal")]
public abstract record TorrinixPrincipal : Vertex, ITorrinixPrincipal
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TorrinixPrincipal" /> class.
    /// </summary>
    /// <param name="id">Identifier.</param>
    protected TorrinixPrincipal(Guid id, Guid tenantId)
        : base(id)
    {
        TenantId = tenantId;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TorrinixPrincipal" /> class.
    /// </summary>
    protected TorrinixPrincipal (JsonElement json)
        : base(json)
    {
        // "tid" is read after the base constructor, so the base fields have already been taken
        // from the same element.
        TenantId = json.GetGuid("tid");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TorrinixPrincipal" /> class.
    /// </summary>
    protected TorrinixPrincipal (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        TenantId = xmlElement.GetGuidFromElement("tid", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
    }

    /// <inheritdoc/>
    public override void ToJson (Utf8JsonWriter writer)
    {
        // The base fields are written first and "tid" after, which matches the order the
        // constructors read them in.
        base.ToJson(writer);

        writer.WriteGuid("tid", TenantId);
    }

    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync (XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // The element name must match the "tid" read in the XML constructor for a stored principal
        // to round-trip.
        await writer.WriteGuidToElementAsync("tid", null, null, TenantId).ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("tid")]
    [XmlElement("tid")]
    public Guid TenantId { get; init; }

    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("TorrinixPrincipal");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers (StringBuilder builder)
    {
        // A separator is added only when the base wrote something, so the output never starts with
        // ", ". The method always returns true because TenantId is always printed.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("TenantId = ");
        builder.Append(TenantId.ToString());
        return true;
    }

    public override int GetHashCode()
    {
        // Uses the usual record hash mixing, with the base hash multiplied by the fixed prime and
        // the TenantId hash added. Two principals with the same id but different tenants hash
        // differently.
        return base.GetHashCode() * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(TenantId);
    }

    public virtual bool Equals(TorrinixPrincipal? other)
    {
        // Equal only when the base parts and TenantId both match. A principal moved to another
        // tenant is therefore a different value.
        return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<Guid>.Default.Equals(TenantId, other.TenantId);
    }
}

public static class TorrinixPrincipalJsonSerializer
{
    /// <summary>
    /// Gets the object represented by this element.
    /// </summary>
    /// <param name="element">Target element.</param>
    public static TorrinixPrincipal GetTorrinixPrincipal (this JsonElement element)
    {
        // Accepts all four principal kinds, unlike the user-or-group dispatcher. Any other "pk",
        // or a missing one, throws a JsonException naming the value.
        return element.GetString("pk") switch
        {
            "Principals/Groups/TorrinixGroup"                         => element.GetTorrinixGroup(),
            "Principals/ServicePrincipals/TorrinixServicePrincipal"   => element.GetTorrinixServicePrincipal(),
            "Principals/Technicians/TorrinixTechnician"               => element.GetTorrinixTechnician(),
            "Principals/Users/TorrinixUser"                           => element.GetTorrinixUser(),
            var                     value   => throw new JsonException($"Invalid virtual discriminator: '{value}'."),
        };
    }

    /// <summary>
    /// Gets the object represented by this property.
    /// </summary>
    /// <param name="element">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixPrincipal GetTorrinixPrincipal (this JsonElement element, string propertyName)
    {
        return element.GetObject<TorrinixPrincipal>(propertyName, static element => element.GetTorrinixPrincipal());
    }

    /// <summary>
    /// Gets the object represented by this property.
    /// </summary>
    /// <param name="element">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixPrincipal? TryGetTorrinixPrincipal (this JsonElement element, string propertyName)
    {
        return element.TryGetObject<TorrinixPrincipal>(propertyName, static element => element.GetTorrinixPrincipal());
    }

    /// <summary>
    /// Gets the collection of objects represented by this element.
    /// </summary>
    /// <param name="element">Target element.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixPrincipal> GetTorrinixPrincipalArray (this JsonElement element)
    {
        return element.GetObjectArray<TorrinixPrincipal>(static element => element.GetTorrinixPrincipal());
    }

    /// <summary>
    /// Gets the collection of objects represented by this property.
    /// </summary>
    /// <param name="element">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixPrincipal> GetTorrinixPrincipalArray (this JsonElement element, string propertyName)
    {
        return element.GetObjectArray<TorrinixPrincipal>(propertyName, static element => element.GetTorrinixPrincipal());
    }

    /// <summary>
    /// Gets the collection of objects represented by this property.
    /// </summary>
    /// <param name="element">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixPrincipal>? TryGetTorrinixPrincipalArray (this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray<TorrinixPrincipal>(propertyName, static element => element.GetTorrinixPrincipal());
    }

    internal static TorrinixPrincipalController GetTorrinixPrincipalController (this JsonElement element)
    {
        // Must list the same keys as GetTorrinixPrincipal, or an entity could be read whose
        // controller cannot.
        return element.GetString("pk") switch
        {
            "Principals/Groups/TorrinixGroup"                         => element.GetTorrinixGroupController(),
            "Principals/ServicePrincipals/TorrinixServicePrincipal"   => element.GetTorrinixServicePrincipalController(),
            "Principals/Technicians/TorrinixTechnician"               => element.GetTorrinixTechnicianController(),
            "Principals/Users/TorrinixUser"                           => element.GetTorrinixUserController(),
            var                     value   => throw new JsonException($"Invalid virtual discriminator: '{value}'."),
        };
    }
}
