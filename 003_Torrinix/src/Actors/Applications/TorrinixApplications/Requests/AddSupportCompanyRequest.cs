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
using Torrinix.Actors.Companies.Support;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Request carrying one support company, written and read as JSON or XML in the
/// urn:ieee:std:2030.5:ns namespace.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSupportCompanyRequest")]
public sealed record AddSupportCompanyRequest : IAddSupportCompanyRequest,  IGraphSerializable
{
	/// <summary>
	/// Equality and hashing use this type, so only another AddSupportCompanyRequest can compare
	/// equal.
	/// </summary>
	private Type EqualityContract => typeof(AddSupportCompanyRequest);
	private readonly ISupportCompany _supportCompany;

	/// <summary> Initializes a new instance of <see cref="Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest"/>. </summary>
	/// <param name="supportCompany"> SupportCompany. </param>
	public AddSupportCompanyRequest(ISupportCompany supportCompany)
	{
		SupportCompany = supportCompany;
	}

	/// <summary> Initializes a new instance of <see cref="Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest"/> from a JSON element. </summary>
	/// <param name="json"> A required JsonElement to initialize the AddSupportCompanyRequest from. </param>
	internal AddSupportCompanyRequest(JsonElement json)
	{
		// The JSON form must hold the company under the "supportCompany" property.
		SupportCompany = json.GetSupportCompany("supportCompany");
	}

	/// <summary> Initializes a new instance of <see cref="Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest"/> from a XmlElement. </summary>
	/// <param name="xmlElement"> An XmlElement to initialize the AddSupportCompanyRequest from. </param>
	/// <param name="defaultPrefix"> A default prefix used for the XmlNames. </param>
	/// <param name="nsmgr"> An XML namespace manager used to resolve XmlNames. </param>
	internal AddSupportCompanyRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		// Reads the child with defaultPrefix; nsmgr is used to resolve names.
		SupportCompany = xmlElement.GetSupportCompanyFromElement("supportCompany", defaultPrefix, nsmgr);
	}

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObject("supportCompany", SupportCompany);
    }

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Element name and namespace must match the XmlType attribute for XML to read back.
		await writer.WriteStartElementAsync(null, "AddSupportCompanyRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes come before child elements, while XmlWriter still has the start tag open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// No XML attributes on this type; returns an already-completed ValueTask.
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteObjectToElementAsync("supportCompany", null, null, SupportCompany).ConfigureAwait(false);
	}

	/// <summary> Gets the supportCompany. </summary>
	[JsonPropertyName("supportCompany")]
	[XmlElement("supportCompany")]
	public ISupportCompany SupportCompany { get => _supportCompany; init => _supportCompany = value; }
    
    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddSupportCompanyRequest");
        builder.Append(" { ");
    
        // PrintMembers always returns true, so a space always precedes the closing brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
    
        builder.Append('}');
        return builder.ToString();
    }
    
    private bool PrintMembers(StringBuilder builder)
    {
        // Guards against stack overflow when printing a company whose ToString recurses.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("SupportCompany = ");
        builder.Append(SupportCompany);
        return true;
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Hash combines the type and the company's hash; a null company is handled by
        // EqualityComparer.Default.
        return EqualityContract.GetHashCode() * -1521134295 + EqualityComparer<ISupportCompany>.Default.GetHashCode(_supportCompany);
    }

    /// <inheritdoc/>
    public bool Equals(AddSupportCompanyRequest other)
    {
        // Reference-equal requests short-circuit; otherwise types and companies must match, two
        // nulls counting as equal.
        return ((object)this == other) || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<ISupportCompany>.Default.Equals(_supportCompany, other._supportCompany));
    }

    /// <summary>
    /// The copy constructor for with-expressions copies only the company reference, not a cloned
    /// company.
    /// </summary>
    private AddSupportCompanyRequest(AddSupportCompanyRequest original)
    {
        _supportCompany = original._supportCompany;
    }
}
