/*
 * Models the ValidUser edge as a sealed PrincipalRole record with no fields of its own; only its
 * type, the Relationship string and the XML element name differ from its sibling records. Creation
 * from values, JSON or XML, JSON writing, printing, hashing and equality all go through
 * PrincipalRole, and ValidUserJsonSerializer and ValidUserXmlSerializer reach the internal
 * constructors.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;

namespace Torrinix.Principals.Edges;

[System.Xml.Serialization.XmlType(Namespace = @"urn:ieee:std:2030.5:ns", TypeName = "ValidUser")]
public sealed record ValidUser : PrincipalRole, IValidUser

{
    public ValidUser(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {
    }

    #region Constructors

    internal ValidUser(System.Text.Json.JsonElement json) : base(json)
    {
    }


    /// <summary>
    /// Receives a resolved prefix and namespace manager; ValidUserXmlSerializer substitutes ns and
    /// a default manager when callers pass none.
    /// </summary>
    internal ValidUser(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    #endregion Constructors

    #region ToJson
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    //end ToJson

    #region ToXml

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes are written right after the start tag and before child elements, because
        // XmlWriter cannot add attributes once content has begun.
        await writer.WriteStartElementAsync(prefix: null, localName: "ValidUser", ns: @"urn:ieee:std:2030.5:ns")
              .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync()
              .ConfigureAwait(false);
    }
    #endregion
    #endregion ToJson

    #region Properties
    [System.Text.Json.Serialization.JsonPropertyName("r")]
	[System.Xml.Serialization.XmlElement("r")]
    public override string Relationship => "Principals/ValidUser";
    #endregion Properties

    #region Members

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("ValidUser");
        builder.Append(" { ");
        // For example, if the base prints nothing and returns false, the result is "ValidUser {
        // }"; otherwise a space is placed before the closing brace.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// No fields are added, so the base hash stays consistent with the base-driven Equals below.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();
    #endregion Members

    #region Equality
    /// <summary>
    /// Record equality checks this contract, keeping a ValidUser unequal to a Reader or Contributor
    /// with identical base values.
    /// </summary>
    protected override Type EqualityContract => typeof(ValidUser);
    public bool Equals(ValidUser? other) => ReferenceEquals(this, other) || base.Equals((PrincipalRole?)other);
	/// <summary>
	/// Copy constructor used when a with expression clones the record.
	/// </summary>
	private ValidUser(ValidUser original) : base(original)
	{
	}
    #endregion
} // End record ValidUser
