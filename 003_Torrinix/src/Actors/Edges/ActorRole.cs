using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Edges;

/// <summary>
/// Base for all actor roles; the concrete role is fixed by the Relationship tag each subclass
/// overrides.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ActorRole")]
public abstract record ActorRole
    : EdgeOut,
        IActorRole
{
    /// <summary>
    /// Protected so that only concrete roles can be created and the stored tag always names a known
    /// subclass.
    /// </summary>
    protected ActorRole(Guid id,
        string relatedPartitionKey,
        Guid sinkId,
        Guid vertexId)
        : base(id,
               relatedPartitionKey,
               sinkId,
               vertexId)
    {
    }

    protected ActorRole(JsonElement json)
        : base(json)
    {
    }

    protected ActorRole(XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement,
               defaultPrefix,
               nsmgr)
    {
    }

    /// <summary>
    ///     Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    ///     A string that represents the current object.
    /// </returns>
    public override string ToString()
    {
        var builder = new StringBuilder();
        // Prints "ActorRole" no matter which subclass runs this code, but every concrete role
        // shown overrides ToString with its own name.
        builder.Append(nameof(ActorRole));
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    ///     Serves as the default hash function.
    /// </summary>
    /// <returns>
    ///     A hash code for the current object.
    /// </returns>
    public override int GetHashCode()
    {
        // Hashing is left to the base; EqualityContract from the subclass takes part, so different
        // roles with equal fields can still differ.
        return base.GetHashCode();
    }

    /// <summary>
    ///     Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="other">The object to compare with the current object.</param>
    /// <returns>
    ///     <see langword="true" /> if the specified object  is equal to the current object;
    ///     otherwise, <see langword="false" />.
    /// </returns>
    public virtual bool Equals(ActorRole? other)
    {
        // Virtual so that the sealed subclasses' Equals overloads form one chain through
        // base.Equals.
        return ReferenceEquals(this,
                   other)
            || base.Equals(other);
    }
}
