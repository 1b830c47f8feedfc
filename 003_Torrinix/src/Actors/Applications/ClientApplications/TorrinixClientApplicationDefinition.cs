using Torrinix.Actors.Authorization;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Applications.ClientApplications;

/// <summary>
/// Represents a definition of a client or end-user application for a particular {T:Torrinix.Actors.Users.User})
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TorrinixClientApplicationDefinition")]
public sealed partial record TorrinixClientApplicationDefinition : ApplicationDefinition, ITorrinixClientApplicationDefinition
{
    /// <summary>
    ///  The HES identifier for the installation of the ClientApplication
    /// </summary>
    [JsonPropertyName("hesApplicationId")]
    [XmlElement("hesApplicationId")]
    public Guid? HesApplicationId { get; init; }
    
    /// <summary>
    /// True if this specific definition of an installation is a single-page-application. THis has a specific relationship
    /// to OAuth redirect URI's. 
    /// </summary>
    /// <remarks>
    /// For <see langword="true"/> the installation has a header with the origin as this <see cref="IApplication"/>
    /// for XSS threats.
    /// </remarks>
    [JsonPropertyName("isSpa")]
    [XmlElement("isSpa")]
    public bool IsSpa { get; init; }


    /// <summary>
    /// True if the installation has a specialized permission definitions. This will require special
    /// client identification behavior for Oauth.
    /// </summary>
    [JsonPropertyName("requiresApplicationPermissionsType")]
    [XmlElement("requiresApplicationPermissionsType")]
    public bool? RequiresApplicationPermissionsType { get; init; }
    
    /// <summary>
    /// On installations with similar permissions, the role represents the promoted access for the application.
    /// </summary>
    [JsonPropertyName("role")]
    [XmlElement("role")]
    public RoleQualifier? Role { get; init; }
}

public partial record TorrinixClientApplicationDefinition
{
    /// <summary>
    /// Prints the properties of <see cref="TorrinixClientApplicationDefinition"/>
    /// using the StringBuilder.
    /// </summary>
    public override string ToString()
    {
        // This mirrors the application record's ToString so that this type prints under its own
        // name rather than the compiler-generated form.
        StringBuilder builder = new();
        
        builder.Append(nameof(TorrinixClientApplicationDefinition));
        builder.Append(" { ");
        // PrintMembers always returns true here, so a space always comes before the closing brace.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }
    
    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is added only when the base wrote members, which prevents a leading comma
        // in the output.
        if (base.PrintMembers(builder))
            builder.Append(", ");
        
        builder.Append("HesApplicationId = ");
        // A null nullable value is rendered as empty text, so a missing id shows as
        // "HesApplicationId = ".
        builder.Append(this.HesApplicationId.ToString());
        builder.Append(", IsSpa = ");
        builder.Append(this.IsSpa.ToString());
        builder.Append(", RequiresApplicationPermissionsType = ");
        builder.Append(this.RequiresApplicationPermissionsType.ToString());
        builder.Append(", Role = ");
        builder.Append(this.Role.ToString());
        return true;
    }
    

    /// <summary>
    /// Initializes a new instance of the <see cref="TorrinixClientApplicationDefinition"/> record.
    /// </summary>
    /// <param name="isSpa">True if this specific definition of an installation is a single-page-application.
    /// This has a specific relationship to OAuth redirect URI's</param>
    /// <param name="name">A required human-readable <see cref="string"/> representing 
    /// the <see cref="Torrinix.Graph.Vertices.IVertex"/> name.</param>
    /// <param name="description">Additional information about what the application can do.</param>
    /// <param name="hashTags">A collection of hashtags associated with the <see cref="Resource"/></param>
    /// <param name="hesApplicationId">The HES identifier for the installation of the ClientApplication</param>
    /// <param name="isRemoved">A flag to indicate if the <see cref="IVertex"/> has been logically deleted.</param>
    /// <param name="removedDate">The date-time stamp that represents the removal of the <see cref="Resource"/>.</param>
    /// <param name="requiresApplicationPermissionsType">True if the installation has a specialized permission 
    /// definitions. This will require special client identification behavior for Oauth.</param>
    /// <param name="role">On installations with similar permissions, the role represents the promoted 
    /// access for the application.</param>
    public TorrinixClientApplicationDefinition(
        bool isSpa
      , string name
      , string? description = null
      , IEnumerable<string>? hashTags = null
      , Guid? hesApplicationId = null
      , bool? isRemoved = null
      , DateTimeOffset? removedDate = null
      , bool? requiresApplicationPermissionsType = null
      , RoleQualifier? role = null
      ) : base(name, description, hashTags, isRemoved, removedDate)
    {
       // The definition has no id or owner, unlike the application record, so its base constructor
       // receives only the descriptive fields.
       this.HesApplicationId = hesApplicationId;
       this.IsSpa = isSpa;
       this.RequiresApplicationPermissionsType = requiresApplicationPermissionsType;
       this.Role = role;
    }

    /// <summary>
    /// Create a new <see cref="TorrinixClientApplicationDefinition"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="json">The <see cref="JsonElement"/> data used to initialize 
    /// the <see cref="TorrinixClientApplicationDefinition"/> properties.</param>
    /// <exception cref="ArgumentNullException">The <paramref name="json"/> is missing a required property.</exception>
    internal TorrinixClientApplicationDefinition(JsonElement json) : base(json)
    {
        this.HesApplicationId = json.TryGetGuid("hesApplicationId");
        // isSpa is the only required field of the four. When it is missing from the JSON,
        // construction fails, while the other three default to null.
        this.IsSpa = json.GetBoolean("isSpa");
        this.RequiresApplicationPermissionsType = json.TryGetBoolean("requiresApplicationPermissionsType");
        this.Role = RoleQualifierJsonSerializer.TryGetRoleQualifier(json, "role");
    }

    /// <summary>
    /// Create a new <see cref="TorrinixClientApplicationDefinition"/> from an <see cref="XmlElement"/>. 
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> that will provide property value data.</param>
    /// <param name="defaultPrefix">The default namespace Prefix for the <see cref="XmlElement"/> without a Prefix</param> 
    /// <param name="nsmgr">The collection of Prefix,Namespace tuples used to resolve namespaces</param>
    /// <exception cref="XmlException">An error parsing the <paramref name="xmlElement"/>.</exception>
    internal TorrinixClientApplicationDefinition(
        XmlElement xmlElement
      , string defaultPrefix
      , XmlNamespaceManager? nsmgr)
      : base(xmlElement, defaultPrefix, nsmgr)
    {
        this.HesApplicationId = xmlElement.TryGetGuidFromElement("hesApplicationId", defaultPrefix, nsmgr);
        this.IsSpa = xmlElement.GetBooleanFromElement("isSpa", defaultPrefix, nsmgr);
        this.RequiresApplicationPermissionsType = xmlElement.TryGetBooleanFromElement("requiresApplicationPermissionsType", defaultPrefix, nsmgr);
        // The role lookup passes "" as the prefix instead of defaultPrefix, the same as in the
        // application record.
        this.Role = RoleQualifierXmlSerializer.TryGetRoleQualifierFromElement(xmlElement, "role", "", nsmgr);
    }
}


#pragma warning disable IDE0060 // Remove unused parameter
public partial record TorrinixClientApplicationDefinition
{
    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base fields are written first and this type's fields follow in a fixed order.
        base.ToJson(writer);
        
        writer.SafeWriteGuid("hesApplicationId", this.HesApplicationId);
        // isSpa is always emitted because it is required when the JSON is read back.
        writer.WriteBoolean("isSpa", this.IsSpa);
        writer.SafeWriteBoolean("requiresApplicationPermissionsType", this.RequiresApplicationPermissionsType);
        writer.SafeWriteEnum("role", this.Role);
    }

    /// <inheritdoc/>
    public sealed override async ValueTask ToXmlAsync(XmlWriter writer)
    {       
	    // The element name and namespace must match the XmlType attribute on this record.
	    await writer.WriteStartElementAsync(default, "TorrinixClientApplicationDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
	    // Attributes are written before the child elements because an XmlWriter rejects attributes
	    // once element content has been written.
	    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
	    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
	    await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
  		// The base elements precede this type's elements, and the order must match what a reader
  		// expecting a fixed sequence will accept.
  		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteGuidToElementAsync("hesApplicationId", default, default, this.HesApplicationId).ConfigureAwait(false);
        await writer.WriteBooleanToElementAsync("isSpa", default, default, this.IsSpa).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("requiresApplicationPermissionsType", default, default, this.RequiresApplicationPermissionsType).ConfigureAwait(false);
        await writer.SafeWriteEnumToElementAsync("role", default, default, this.Role).ConfigureAwait(false);
    }
}
#pragma warning restore IDE0060 // Remove unused parameter
