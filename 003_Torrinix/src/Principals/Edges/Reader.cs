/*
 * Models the Reader edge as a sealed PrincipalRole record with no fields of its own, distinguished
 * only by its type, its Relationship string and the XML element it writes. Building from values,
 * JSON or XML, writing JSON, printing, hashing and equality are all handed to PrincipalRole, while
 * ReaderJsonSerializer and ReaderXmlSerializer reach the internal constructors.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;

namespace Torrinix.Principals.Edges;

[System.Xml.Serialization.XmlType(Namespace = @"urn:ieee:std:2030.5:ns", TypeName = "Reader")]
public sealed record Reader : PrincipalRole, IReader

{
    public Reader(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {
    }

    #region Constructors

    internal Reader(System.Text.Json.JsonElement json) : base(json)
    {
    }


    /// <summary>
    /// The prefix and namespace manager arrive already resolved; ReaderXmlSerializer supplies ns
    /// and a default manager when the caller gives none.
    /// </summary>
    internal Reader(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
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
        // The order start tag, attributes, child elements, end tag is required, since XmlWriter
        // refuses attributes once element content has been written.
        await writer.WriteStartElementAsync(prefix: null, localName: "Reader", ns: @"urn:ieee:std:2030.5:ns")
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
    public override string Relationship => "Principals/Reader";
    #endregion Properties

    #region Members

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("Reader");
        builder.Append(" { ");
        // Gives "Reader { members }" when base members were printed, or "Reader { }" when
        // PrintMembers returns false.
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
    /// Equality compares this contract, so a Reader never equals a Contributor or ValidUser even
    /// when all base values match.
    /// </summary>
    protected override Type EqualityContract => typeof(Reader);
    public bool Equals(Reader? other) => ReferenceEquals(this, other) || base.Equals((PrincipalRole?)other);
	/// <summary>
	/// Used by with expressions to clone; only base state exists to copy.
	/// </summary>
	private Reader(Reader original) : base(original)
	{
	}
    #endregion
} // End record Reader
