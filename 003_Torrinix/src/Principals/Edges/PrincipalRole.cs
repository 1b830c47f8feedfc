/*
 * Abstract record for principal role edges: an EdgeIn subtype that adds no fields. Its
 * constructors forward ids and XML or JSON input to EdgeIn, and its ToString, equality and hashing
 * defer to the base apart from the type name.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;

namespace Torrinix.Principals.Edges;

[XmlType ("PrincipalRole", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract record PrincipalRole : EdgeIn, IPrincipalRole
{
    /// <summary>
    /// Makes records of this type compare unequal to other EdgeIn records even when the inherited
    /// fields match.
    /// </summary>
    protected override Type EqualityContract => typeof(PrincipalRole);

    protected PrincipalRole(Guid id, string? relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId)
    {
    }

    protected PrincipalRole(JsonElement json) : base(json)
    {
    }

    protected PrincipalRole(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append("PrincipalRole");
        builder.Append(" { ");
        // Yields "PrincipalRole { ... }", with a space before the brace only when members were
        // printed.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc />
    public virtual bool Equals(PrincipalRole? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}
