/*
 * Models the Contributor edge as a sealed PrincipalRole record that adds no data of its own: only
 * its type, its Relationship value and its XML element name set it apart from Reader and
 * ValidUser. Construction from values, JSON or XML, JSON output, member printing, hashing and
 * equality all pass through to PrincipalRole.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;

namespace Torrinix.Principals.Edges;

[System.Xml.Serialization.XmlType(Namespace = @"urn:ieee:std:2030.5:ns", TypeName = "Contributor")]
public sealed record Contributor : PrincipalRole, IContributor

{
    public Contributor(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {
    }

    #region Constructors

    internal Contributor(System.Text.Json.JsonElement json) : base(json)
    {
    }


    internal Contributor(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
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
        // The start tag comes first and attributes before child elements, because XmlWriter
        // accepts attributes only while the start tag is still open.
        await writer.WriteStartElementAsync(prefix: null, localName: "Contributor", ns: @"urn:ieee:std:2030.5:ns")
              .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync()
              .ConfigureAwait(false);
    }
    #endregion
    #endregion ToJson

    #region Properties
    /// <summary>
    /// Fixed per type and written under the name "r" in both JSON and XML.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("r")]
	[System.Xml.Serialization.XmlElement("r")]
    public override string Relationship => "Principals/Contributor";
    #endregion Properties

    #region Members

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("Contributor");
        builder.Append(" { ");
        // Keeps the record ToString shape: "Contributor { members }" when PrintMembers wrote
        // something, or "Contributor { }" when it returns false.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode() => base.GetHashCode();
    #endregion Members

    #region Equality
    /// <summary>
    /// Record equality compares EqualityContract, so naming this exact type keeps a Contributor
    /// from equalling a sibling record with the same base values.
    /// </summary>
    protected override Type EqualityContract => typeof(Contributor);
    public bool Equals(Contributor? other) => ReferenceEquals(this, other) || base.Equals((PrincipalRole?)other);
	private Contributor(Contributor original) : base(original)
	{
	}
    #endregion
} // End record Contributor
