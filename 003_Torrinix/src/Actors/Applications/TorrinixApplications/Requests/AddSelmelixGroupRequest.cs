using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Groups;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Request carrying one selmelix group, written and read as JSON or XML in the
/// urn:ieee:std:2030.5:ns namespace.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSelmelixGroupRequest")]
public sealed record AddSelmelixGroupRequest : IAddSelmelixGroupRequest,  IGraphSerializable
{
	/// <summary>
	/// Equality and hashing use this type, so only another AddSelmelixGroupRequest can compare
	/// equal.
	/// </summary>
	private Type EqualityContract => typeof(AddSelmelixGroupRequest);
	private readonly ISelmelixGroup _selmelixGroup;

	/// <summary> Initializes a new instance of <see cref="Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSelmelixGroupRequest"/>. </summary>
	/// <param name="selmelixGroup"> SelmelixGroup. </param>
	public AddSelmelixGroupRequest(ISelmelixGroup selmelixGroup)
	{
		SelmelixGroup = selmelixGroup;
	}

	/// <summary> Initializes a new instance of <see cref="Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSelmelixGroupRequest"/> from a JSON element. </summary>
	/// <param name="json"> A required JsonElement to initialize the AddSelmelixGroupRequest from. </param>
	internal AddSelmelixGroupRequest(JsonElement json)
	{
		// The JSON form must hold the group under the "selmelixGroup" property.
		SelmelixGroup = json.GetSelmelixGroup("selmelixGroup");
	}

	/// <summary> Initializes a new instance of <see cref="Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSelmelixGroupRequest"/> from a XmlElement. </summary>
	/// <param name="xmlElement"> An XmlElement to initialize the AddSelmelixGroupRequest from. </param>
	/// <param name="defaultPrefix"> A default prefix used for the XmlNames. </param>
	/// <param name="nsmgr"> An XML namespace manager used to resolve XmlNames. </param>
	internal AddSelmelixGroupRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		// Reads the child with an empty prefix instead of defaultPrefix, so defaultPrefix has no
		// effect on this read; only nsmgr is passed on.
		SelmelixGroup = xmlElement.GetSelmelixGroupFromElement("selmelixGroup", "", nsmgr);
	}

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObject("selmelixGroup", SelmelixGroup);
    }

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element name and namespace here must match the XmlType attribute so written XML can
		// be read back.
		await writer.WriteStartElementAsync(null, "AddSelmelixGroupRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes are written before child elements because XmlWriter accepts attributes only
		// while the start tag is still open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// This type has no XML attributes, so a completed ValueTask is returned.
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteObjectToElementAsync("selmelixGroup", null, null, SelmelixGroup).ConfigureAwait(false);
	}

	/// <summary> Gets the selmelixGroup. </summary>
	[JsonPropertyName("selmelixGroup")]
	[XmlElement("selmelixGroup")]
	public ISelmelixGroup SelmelixGroup { get => _selmelixGroup; init => _selmelixGroup = value; }
    
    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddSelmelixGroupRequest");
        builder.Append(" { ");
    
        // PrintMembers always returns true, so one space is always appended before the closing
        // brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
    
        builder.Append('}');
        return builder.ToString();
    }
    
    private bool PrintMembers(StringBuilder builder)
    {
        // Guards against stack overflow when the group's ToString prints nested members in turn.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("SelmelixGroup = ");
        builder.Append(SelmelixGroup);
        return true;
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Hash mixes the type with the group's hash; a null group is allowed and hashes through
        // EqualityComparer.Default.
        return EqualityContract.GetHashCode() * -1521134295 + EqualityComparer<ISelmelixGroup>.Default.GetHashCode(_selmelixGroup);
    }

    /// <inheritdoc/>
    public bool Equals(AddSelmelixGroupRequest other)
    {
        // Reference-equal requests short-circuit; otherwise the types and groups must match, and
        // two null groups count as equal.
        return ((object)this == other) || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<ISelmelixGroup>.Default.Equals(_selmelixGroup, other._selmelixGroup));
    }

    /// <summary>
    /// The copy constructor used by with-expressions copies only the group reference.
    /// </summary>
    private AddSelmelixGroupRequest(AddSelmelixGroupRequest original)
    {
        _selmelixGroup = original._selmelixGroup;
    }
}
