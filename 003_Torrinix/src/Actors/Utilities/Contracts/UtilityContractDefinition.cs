using System.Text;
using System.Text.Json;
using System.Xml;

namespace Torrinix.Actors.Utilities.Contracts;

/// <summary>
/// A class that defines a UtilityContract
/// </summary>
[System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UtilityContractDefinition")]
public sealed record UtilityContractDefinition : VirtualActorDefinition, IUtilityContractDefinition, IEquatable<UtilityContractDefinition>
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UtilityContractDefinition);

    /// <summary>
    /// Instantiates a UtilityContractDefinition
    /// </summary>    
    /// <param name="name">The name of the Utility Contract</param>
    /// <param name="description">Description metadata about the Utility Contract</param>
    /// <param name="hashTags">Added metadata that can be used to filter Utility Contracts when querying. For example, filter based on a specific territory.</param>
    /// <param name="isRemoved">Computed. If RemovedDate has been set, then this property is true.</param>
    /// <param name="removedDate">Computed. It is the timestamp of when the record was removed from persistence.</param>
    public UtilityContractDefinition
    (
        string name,
        string? description = default,
        IEnumerable<string>? hashTags = default,
        bool? isRemoved = default,
        DateTimeOffset? removedDate = default
    )
    : base(name, description, hashTags, isRemoved, removedDate)
    {
    }

    /// <summary>
    /// Instantiates a UtilityContractDefinition from a json string.
    /// </summary>    
    /// <param name="json"></param>    
    internal UtilityContractDefinition(JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// Instantiates a UtilityContractDefinition from an XmlElement.
    /// </summary>
    /// <param name="xmlElement"></param>
    internal UtilityContractDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        // The output takes the form "UtilityContractDefinition { members }", the same shape as a
        // compiler-generated record ToString. A trailing space goes before the closing brace only
        // when PrintMembers reports that it wrote something.
        var builder = new StringBuilder();
        builder.Append(nameof(UtilityContractDefinition));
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
        // This type adds no members of its own, so printing, hashing and equality all defer to the
        // base record. A new field must be added to PrintMembers, GetHashCode and Equals together,
        // or equal records could hash differently or print incompletely.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The hash has to match Equals, which adds nothing beyond the base, so the base hash alone
        // keeps equal definitions in the same bucket.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(UtilityContractDefinition? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <inheritdoc />
    private UtilityContractDefinition(UtilityContractDefinition original) : base(original)
    {
    }
}
