/*
 * A request record that takes everything from AddHesApplicationVersionRequest and adds no state.
 * Each constructor, whether from a version object, a JSON element, or an XML element with its
 * prefix and namespace manager, forwards straight to the base. Only the EqualityContract override
 * and the type name printed by ToString set it apart, so under record equality a removal and an
 * addition of the same version compare as different.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using Torrinix.Actors;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using NotNullAttribute = System.Diagnostics.CodeAnalysis.NotNullAttribute;

namespace Torrinix.Actors.HesApplications.Requests;

/// <inheritdoc/>
[XmlType(TypeName = "RemoveHesApplicationVersionRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveHesApplicationVersionRequest : AddHesApplicationVersionRequest, IRemoveHesApplicationVersionRequest
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(RemoveHesApplicationVersionRequest);

    /// <inheritdoc/>
    public RemoveHesApplicationVersionRequest(IHesApplicationVersion hesApplicationVersion)
        : base(hesApplicationVersion) { }

    /// <inheritdoc/>
    internal RemoveHesApplicationVersionRequest(JsonElement json)
        :base(json) { }

    /// <inheritdoc/>
    internal RemoveHesApplicationVersionRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        :base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc/>
    public override string ToString()
    {
        // Builds the same shape as the compiler-generated record text, for example
        // "RemoveHesApplicationVersionRequest { }" when PrintMembers writes nothing and returns
        // false.
        var builder = new StringBuilder();
        builder.Append(nameof(RemoveHesApplicationVersionRequest));
        builder.Append(" { ");
        // The space before the closing brace is added only when members were printed, so the text
        // reads "{ members }" rather than "{ members}".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // This type has no members of its own, so the base's member list is the whole printout.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // The hash matches the base because no field is added here, so equal instances still hash
        // alike.
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals(RemoveHesApplicationVersionRequest? other)
    {
        // The same-reference check is a shortcut; otherwise the base comparison decides, and in
        // record equality that includes the EqualityContract check.
        return ReferenceEquals(this, other)
            || base.Equals(other);
    }

    /// <inheritdoc/>
    private RemoveHesApplicationVersionRequest(RemoveHesApplicationVersionRequest original) : base(original)
    {
    }
}
