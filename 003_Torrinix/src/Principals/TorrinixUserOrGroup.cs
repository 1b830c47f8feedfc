using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using Torrinix.Principals.Groups;
using Torrinix.Principals.Users;

namespace Torrinix.Principals;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TorrinixUserOrGroup")]
public abstract record TorrinixUserOrGroup : TorrinixPrincipal, ITorrinixUserOrGroup
{
    /// <summary>
    /// Abstract pass-through. The tenant is stored by TorrinixPrincipal.
    /// </summary>
    protected TorrinixUserOrGroup (Guid id, Guid tenantId)
        : base(id, tenantId)
    {
    }

    protected TorrinixUserOrGroup (JsonElement json)
        : base(json)
    {
    }

    protected TorrinixUserOrGroup (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("TorrinixUserOrGroup");
        stringBuilder.Append(" { ");
        // Nothing is printed after "{ " unless PrintMembers reports that it wrote members. In that
        // case one space keeps the closing brace apart from them.
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers (StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// Kept in line with Equals, which adds nothing to the base.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Adds no fields of its own, so equality is the principal's equality: base id and TenantId.
    /// </summary>
    public virtual bool Equals(TorrinixUserOrGroup? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}

public abstract record TorrinixUserOrGroupController : TorrinixPrincipalController, ITorrinixUserOrGroup
{
    protected TorrinixUserOrGroupController (JsonElement json)
        : base(json)
    {
    }

    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("TorrinixUserOrGroupController");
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
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(TorrinixUserOrGroupController? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}

public static class TorrinixUserOrGroupJsonSerializer
{
    /// <summary>
    /// Gets the object represented by this element.
    /// </summary>
    /// <param name="element">Target element.</param>
    public static TorrinixUserOrGroup GetTorrinixUserOrGroup (this JsonElement element)
    {
        // Dispatches on the "pk" type key to the concrete kind. Only groups and users are accepted
        // here, so a service principal or technician key falls through to the throw even though it
        // is a valid principal. Any other key, or a missing one, raises a JsonException naming the
        // value read.
        return element.GetString("pk") switch
        {
            "Principals/Groups/TorrinixGroup" => element.GetTorrinixGroup(),
            "Principals/Users/TorrinixUser" => element.GetTorrinixUser(),
            var value => throw new JsonException($"Invalid virtual discriminator: '{value}'."),
        };
    }

    /// <summary>
    /// Gets the object represented by this property.
    /// </summary>
    /// <param name="element">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixUserOrGroup GetTorrinixUserOrGroup (this JsonElement element, string propertyName)
    {
        // The nested object under propertyName goes through the same "pk" dispatch, so the rule
        // that only groups and users are accepted applies here too.
        return element.GetObject<TorrinixUserOrGroup>(propertyName, static element => element.GetTorrinixUserOrGroup());
    }

    /// <summary>
    /// Gets the object represented by this property.
    /// </summary>
    /// <param name="element">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixUserOrGroup? TryGetTorrinixUserOrGroup (this JsonElement element, string propertyName)
    {
        return element.TryGetObject<TorrinixUserOrGroup>(propertyName, static element => element.GetTorrinixUserOrGroup());
    }

    /// <summary>
    /// Gets the collection of objects represented by this element.
    /// </summary>
    /// <param name="element">Target element.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixUserOrGroup> GetTorrinixUserOrGroupArray (this JsonElement element)
    {
        // Items are dispatched one by one, so a mixed list of groups and users is allowed, and one
        // unknown key fails the whole array.
        return element.GetObjectArray<TorrinixUserOrGroup>(static element => element.GetTorrinixUserOrGroup());
    }

    /// <summary>
    /// Gets the collection of objects represented by this property.
    /// </summary>
    /// <param name="element">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixUserOrGroup> GetTorrinixUserOrGroupArray (this JsonElement element, string propertyName)
    {
        return element.GetObjectArray<TorrinixUserOrGroup>(propertyName, static element => element.GetTorrinixUserOrGroup());
    }

    /// <summary>
    /// Gets the collection of objects represented by this property.
    /// </summary>
    /// <param name="element">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixUserOrGroup>? TryGetTorrinixUserOrGroupArray (this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray<TorrinixUserOrGroup>(propertyName, static element => element.GetTorrinixUserOrGroup());
    }

    internal static TorrinixUserOrGroupController GetTorrinixUserOrGroupController (this JsonElement element)
    {
        // Builds the controller form for the same two keys as the entity dispatcher above. The two
        // switches must be kept in step when a kind is added.
        return element.GetString("pk") switch
        {
            "Principals/Groups/TorrinixGroup" => element.GetTorrinixGroupController(),
            "Principals/Users/TorrinixUser" => element.GetTorrinixUserController(),
            var value => throw new JsonException($"Invalid virtual discriminator: '{value}'."),
        };
    }
}

public static class TorrinixUserOrGroupXmlSerializer
{
    /// <summary>
    /// Gets the object represented by this element.
    /// </summary>
    /// <param name="xmlElement">Target element.</param>
    /// <param name="defaultPrefix">Default namespace prefix or <see langword="null" /> to use the default prefix of "ns".</param>
    /// <param name="nsmgr">Namespace manager or <see langword="null" /> for use only the default prefix.</param>
    /// <exception cref="JsonException"></exception>
    public static TorrinixUserOrGroup GetTorrinixUserOrGroupFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Mirrors the JSON dispatch for XML: the "pk" child element picks the concrete kind. A
        // null prefix becomes "ns" and is passed on unchanged, so the type key and the concrete
        // reader resolve names with the same prefix. The failure is raised as a JsonException even
        // on the XML path, so callers catching XML errors alone will miss it.
        return xmlElement.GetStringFromElement("pk", defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr) switch
        {
            "Principals/Groups/TorrinixGroup" => xmlElement.GetTorrinixGroupFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr),
            "Principals/Users/TorrinixUser"   => xmlElement.GetTorrinixUserFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr),
            var                value => throw new JsonException($"Invalid virtual discriminator: '{value}'."),
        };
    }

    /// <summary>
    /// Gets the object represented by this property.
    /// </summary>
    /// <param name="xmlElement">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    /// <param name="defaultPrefix">Default namespace prefix or <see langword="null" /> to use the default prefix of "ns".</param>
    /// <param name="nsmgr">Namespace manager or <see langword="null" /> for use only the default prefix.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixUserOrGroup GetTorrinixUserOrGroupFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // When no namespace manager is supplied, one is built that binds "ns" to the same
        // namespace as the XmlType attributes. A caller that sets a different defaultPrefix
        // without a manager gets a prefix with no binding.
        return xmlElement.GetObjectFromElement<TorrinixUserOrGroup>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTorrinixUserOrGroupFromElement(defaultPrefix, nsmgr));
    }

    /// <summary>
    /// Gets the object represented by this property.
    /// </summary>
    /// <param name="xmlElement">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    /// <param name="defaultPrefix">Default namespace prefix or <see langword="null" /> to use the default prefix of "ns".</param>
    /// <param name="nsmgr">Namespace manager or <see langword="null" /> for use only the default prefix.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixUserOrGroup? TryGetTorrinixUserOrGroupFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Same defaults as the required form. The absent-property case is handled by
        // TryGetObjectFromElement, and a present element with an unknown "pk" still throws from
        // the dispatcher.
        return xmlElement.TryGetObjectFromElement<TorrinixUserOrGroup>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTorrinixUserOrGroupFromElement(defaultPrefix, nsmgr));
    }

    /// <summary>
    /// Gets the collection of objects represented by this element.
    /// </summary>
    /// <param name="xmlElement">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    /// <param name="defaultPrefix">Default namespace prefix or <see langword="null" /> to use the default prefix of "ns".</param>
    /// <param name="nsmgr">Namespace manager or <see langword="null" /> for use only the default prefix.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixUserOrGroup> GetTorrinixUserOrGroupArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Each array item is dispatched on its own "pk", so one list may mix groups and users, and
        // one bad item fails the whole read.
        return xmlElement.GetObjectArrayFromElement<TorrinixUserOrGroup>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTorrinixUserOrGroupFromElement(defaultPrefix, nsmgr));
    }

    /// <summary>
    /// Gets the collection of objects represented by this property.
    /// </summary>
    /// <param name="xmlElement">Target element.</param>
    /// <param name="propertyName">Target property name.</param>
    /// <param name="defaultPrefix">Default namespace prefix or <see langword="null" /> to use the default prefix of "ns".</param>
    /// <param name="nsmgr">Namespace manager or <see langword="null" /> for use only the default prefix.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixUserOrGroup>? TryGetTorrinixUserOrGroupArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement<TorrinixUserOrGroup>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTorrinixUserOrGroupFromElement(defaultPrefix, nsmgr));
    }
}
