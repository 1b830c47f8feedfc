/*
 * Extends the base configuration record with an optional definition object and an optional list of
 * dependency ids, and converts it to and from JSON and XML in the 2030.5 namespace. Each
 * constructor and writer lets the base type handle the id and the three flags first, then adds the
 * definition and dependencies, so these two always follow the base fields. Equality, hashing and
 * ToString are written by hand so that the dependency list is compared by content rather than by
 * reference. The two static classes at the end wrap the JSON and XML constructors as extension
 * methods for reading one object or an array, either from an element or from a named child.
 */
using System.Collections;

namespace Torrinix.Actors.Configuration;

[XmlType(TypeName = nameof(ApplicationConfiguration), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ApplicationConfiguration : Configuration, IApplicationConfiguration
{
    /// <summary>
    /// Dependencies is copied into an immutable array, so later changes to the caller's sequence do
    /// not show up in this record, and a null argument stays null rather than becoming an empty
    /// list.
    /// </summary>
    public ApplicationConfiguration(
        Guid id,
        bool isInstalled,
        IApplicationConfigurationDefinition? definition = default,
        IEnumerable<Guid>? dependencies = default,
        bool? isRemoved = default,
        bool? isSynced = default)
        : base(id, isInstalled, isRemoved, isSynced)
    {
        Definition = definition;
        Dependencies = dependencies is not null ? dependencies.ToImmutableArray() : null;
    }

    /// <summary>
    /// The element passed in must be the configuration object itself, not a parent of it, because
    /// the base constructor reads id and the flags from the same element before the two extra
    /// properties are read.
    /// </summary>
    internal ApplicationConfiguration(JsonElement json)
        : base(json)
    {
        Definition = json.TryGetApplicationConfigurationDefinition("definition");
        Dependencies = json.TryGetGuidArray("dependencies");
    }

    internal ApplicationConfiguration(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The definition and dependencies are looked up with defaultPrefix like the base fields.
        Definition = xmlElement.TryGetApplicationConfigurationDefinitionFromElement("definition", defaultPrefix, nsmgr);
        Dependencies = xmlElement.TryGetGuidArrayFromElement("dependencies", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Only properties are written, not the enclosing braces, so the caller must already have
    /// opened a JSON object; the output order is id, installed, isRemoved, isSynced, definition,
    /// dependencies.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteObject("definition", Definition);
        writer.SafeWriteGuidArray("dependencies", Dependencies);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name is fixed here instead of coming from the base ToXmlAsync, which is not
        // called, so the element is tagged as this type.
        await writer.WriteStartElementAsync(default, nameof(ApplicationConfiguration), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // This type does not override the attribute hook, so the base version runs and writes no
        // attributes.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first, which keeps the child order the same as the JSON property
        // order.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("definition", default, default, Definition).ConfigureAwait(false);
        await writer.SafeWriteGuidArrayToElementAsync("dependencies", default, default, Dependencies).ConfigureAwait(false);
    }

    [XmlElement("definition")]
    [JsonPropertyName("definition")]
    public IApplicationConfigurationDefinition? Definition { get; init; }

    [XmlElement("dependencies")]
    [JsonPropertyName("dependencies")]
    public IReadOnlyList<Guid>? Dependencies { get; init; }

    /// <summary>
    /// Compares the base members, then Definition and Dependencies. Dependencies are compared as sequences, so two
    /// different list instances with the same ids in the same order count as equal.
    /// </summary>
    public bool Equals(ApplicationConfiguration? other)
    {
        if (other is not null)
        {
            var (left, right) = (this, other);

            // Definition is wrapped in a two-item tuple so the structural comparer can handle a
            // null on either side, and it uses the definition's IStructuralEquatable
            // implementation when there is one, or its Equals otherwise.
            return
                base.Equals(other) &&
                ((IStructuralEquatable)(0, left.Definition)).Equals((0, right.Definition), StructuralComparisons.StructuralEqualityComparer) &&
                left.Dependencies.AreSequenceEqual(right.Dependencies);
        }
        // A null argument never equals an instance.
        return false;
    }

    /// <summary>
    /// The hash is the sum of the definition's structural hash and the sequence hash of
    /// Dependencies; Id and the flags do not contribute, so instances that differ only in base
    /// fields share a hash.
    /// </summary>
    public override int GetHashCode() =>
        ((IStructuralEquatable)(0, Definition)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
        Dependencies.GetSequentalHashCode();

    /// <summary>
    /// The output looks like ApplicationConfiguration { Id = ..., IsInstalled = True, IsRemoved = ,
    /// IsSynced = , Definition = , Dependencies =  } when the optional members are null;
    /// PrintMembers here always returns true, so the space before the closing brace is always
    /// added.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(ApplicationConfiguration));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        // The base always returns true, so the comma separator is always written before
        // Definition.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("Definition = "); builder.Append(Definition);
        builder.Append(", Dependencies = "); builder.Append(Dependencies);
        return true;
    }

    /// <summary>
    /// Used by with-expressions: Definition and Dependencies are copied as references, so the copy
    /// shares the same definition object and list as the original.
    /// </summary>
    private ApplicationConfiguration(ApplicationConfiguration original)
        : base(original) =>
        (Definition, Dependencies) =
        (original.Definition, original.Dependencies);
}

#region " Json/Xml Serialzier "

/// <summary>
/// The single-argument form parses the given element itself, and the propertyName forms look up a
/// child property and parse it through that form; the Try forms have nullable return types.
/// </summary>
public static class ApplicationConfigurationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ApplicationConfiguration GetApplicationConfiguration(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ApplicationConfiguration GetApplicationConfiguration(this JsonElement element, string propertyName)
        => element.GetObject<ApplicationConfiguration>(propertyName, GetApplicationConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ApplicationConfiguration? TryGetApplicationConfiguration(this JsonElement element, string propertyName)
        => element.TryGetObject<ApplicationConfiguration>(propertyName, GetApplicationConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ApplicationConfiguration> GetApplicationConfigurationArray(this JsonElement element)
        => element.GetObjectArray<ApplicationConfiguration>(GetApplicationConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ApplicationConfiguration> GetApplicationConfigurationArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<ApplicationConfiguration>(propertyName, GetApplicationConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ApplicationConfiguration>? TryGetApplicationConfigurationArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<ApplicationConfiguration>(propertyName, GetApplicationConfiguration);
}

public static class ApplicationConfigurationXmlSerializer
{
    /// <summary>
    /// When no prefix or namespace manager is given, the prefix ns and the element's default
    /// namespace manager are used, and the constructor then uses that prefix to find every child
    /// element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ApplicationConfiguration GetApplicationConfigurationFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Finds the named child and passes it to the overload above, passing along the resolved prefix
    /// and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ApplicationConfiguration GetApplicationConfigurationFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationConfigurationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ApplicationConfiguration? TryGetApplicationConfigurationFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationConfigurationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ApplicationConfiguration> GetApplicationConfigurationArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement<ApplicationConfiguration>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationConfigurationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ApplicationConfiguration>? TryGetApplicationConfigurationArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationConfigurationFromElement);
}

#endregion
