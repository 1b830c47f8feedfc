using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support;

/// <summary>
/// Represents the configuration of a SupportCompany
/// </summary>
[XmlType( TypeName = "SupportCompanyConfiguration",
          Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record SupportCompanyConfiguration :
    ComponentConfiguration,
    ISupportCompanyConfiguration
{
    #region Protected/Virtual Properties

    /// <summary>
    /// The type used for record equality comparisons.
    /// </summary>
    protected override Type EqualityContract => typeof( SupportCompanyConfiguration );

    #endregion

    #region Construction

    /// <summary>
    /// Constructs an instance of a SupportCompanyConfiguration class.
    /// </summary>
    /// <param name="id">The id of the SupportCompany configuration.</param>
    /// <param name="isInstalled">Indicates whether the component is installed or not.</param>
    /// <param name="contactNumber">The contact number of the support company.</param>
    /// <param name="department">The department owning the SupportCompany.</param>
    /// <param name="email">The email address used to communicate with the company team support.</param>
    /// <param name="isDefault">Whether the configuration should apply by default.</param>
    /// <param name="isRemoved">Whether the component is removed.</param>
    /// <param name="isSynced">Indicates whether the component is synced.</param>
    /// <param name="name">The name of the support company.</param>
    /// <param name="uri">The uniform resource identifier of the support company.</param>
    /// <param name="website">The web site of the support company.</param>
    public SupportCompanyConfiguration( Guid           id,
                                        bool           isInstalled,
                                        string?        contactNumber = null,
                                        string?        department    = null,
                                        string?        email         = null,
                                        bool?          isDefault     = null,
                                        bool?          isRemoved     = null,
                                        bool?          isSynced      = null,
                                        string?        name          = null,
                                        string?        uri           = null,
                                        string?        website       = null )
        : base( id,
                isInstalled,
                isRemoved,
                isSynced )
    {
        // Every field is optional; a null here is omitted on write only if the Safe writers skip
        // nulls.
        ContactNumber = contactNumber;
        Department    = department;
        Email         = email;
        IsDefault     = isDefault;
        Name          = name;
        Uri           = uri;
        Website       = website;
    }

    /// <summary>
    /// The Json construction implementation
    /// </summary>
    /// <param name="json"></param>
    internal SupportCompanyConfiguration( System.Text.Json.JsonElement json )
        : base( json )
    {
        // Each key is read independently, so a missing or mismatched key leaves just that property
        // null rather than failing the whole record. The key names must stay equal to those
        // written in ToJson and to the JsonPropertyName attributes, or a round trip loses data.
        ContactNumber = json.TryGetString( "contactNumber" );
        Department    = json.TryGetString( "department" );
        Email         = json.TryGetString( "email" );
        // isDefault is read as a nullable boolean, so absent and false stay distinguishable.
        IsDefault     = json.TryGetBoolean( "isDefault" );
        Name          = json.TryGetString( "name" );
        Uri           = json.TryGetString( "uri" );
        Website       = json.TryGetString( "website" );
    }

    /// <summary>
    /// The Xml construction implementation
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    internal SupportCompanyConfiguration( System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager? nsmgr )
        : base( xmlElement, defaultPrefix, nsmgr )
    {
        // Child element names are resolved with defaultPrefix through nsmgr, so they are expected
        // in the same namespace the manager maps to that prefix.
        ContactNumber = xmlElement.TryGetStringFromElement( "contactNumber", defaultPrefix, nsmgr );
        Department    = xmlElement.TryGetStringFromElement( "department", defaultPrefix, nsmgr );
        Email         = xmlElement.TryGetStringFromElement( "email", defaultPrefix, nsmgr );
        IsDefault     = xmlElement.TryGetBooleanFromElement( "isDefault", defaultPrefix, nsmgr );
        Name          = xmlElement.TryGetStringFromElement( "name", defaultPrefix, nsmgr );
        Uri           = xmlElement.TryGetStringFromElement( "uri", defaultPrefix, nsmgr );
        Website       = xmlElement.TryGetStringFromElement( "website", defaultPrefix, nsmgr );
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Write the SupportCompanyConfiguration object to a Utf8JsonWriter
    /// </summary>
    /// <param name="writer">The writer to write to.</param>
    public override void ToJson( Utf8JsonWriter writer )
    {
        // The base fields are written first, and the writer is expected to be inside an open
        // object, because this method writes only properties.
        base.ToJson( writer );

        // Property names here must match the keys read by the JSON constructor.
        writer.SafeWriteString( "contactNumber", ContactNumber );
        writer.SafeWriteString( "department", Department );
        writer.SafeWriteString( "email", Email );
        writer.SafeWriteBoolean( "isDefault", IsDefault );
        writer.SafeWriteString( "name", Name );
        writer.SafeWriteString( "uri", Uri );
        writer.SafeWriteString( "website", Website );
    }

    /// <summary>
    /// Write the SupportCompanyConfiguration to the XmlWriter object as an XML element.
    /// </summary>
    /// <param name="writer"></param>
    /// <returns></returns>
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // The element is written in the 2030.5 namespace, and the XML readers in this module look
        // children up under that same namespace by default.
        await writer.WriteStartElementAsync( null, "SupportCompanyConfiguration", "urn:ieee:std:2030.5:ns" )
                    .ConfigureAwait( false );
        // Attributes have to be written before any child element, because XmlWriter cannot add
        // attributes once content has started.
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <summary>
    /// The common method to write SupportCompanyConfiguration data to an XmlWriter.
    /// NOTE: This does not write the start and end elements, so these need to be provided by the caller.
    /// </summary>
    /// <param name="writer"></param>
    /// <returns></returns>
    public override async ValueTask WriteXmlElementsAsync( XmlWriter writer )
    {
        // Base elements come first, so a reader that depends on element order sees the inherited
        // fields before these.
        await base.WriteXmlElementsAsync( writer ).ConfigureAwait( false );

        // Null namespace and prefix place each child in the enclosing element's default namespace,
        // which ToXmlAsync sets to the 2030.5 namespace.
        await writer.SafeWriteStringToElementAsync( "contactNumber",
                                                    null,
                                                    null,
                                                    ContactNumber ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "department",
                                                    null,
                                                    null,
                                                    Department ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "email",
                                                    null,
                                                    null,
                                                    Email ).ConfigureAwait( false );
        await writer.SafeWriteBooleanToElementAsync( "isDefault",
                                                     null,
                                                     null,
                                                     IsDefault ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "name",
                                                    null,
                                                    null,
                                                    Name ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "uri",
                                                    null,
                                                    null,
                                                    Uri ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "website",
                                                    null,
                                                    null,
                                                    Website ).ConfigureAwait( false );
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Represents the ContactNumber property of the ISupportCompanyConfiguration interface. The contact number of the support company.
    /// </summary>
    [JsonPropertyName( "contactNumber" )]
    [XmlElement( "contactNumber" )]
    public string? ContactNumber { get; init; }

    /// <summary>
    /// Represents the Department property of the ISupportCompanyConfiguration interface. The support company department.
    /// </summary>
    [JsonPropertyName( "department" )]
    [XmlElement( "department" )]
    public string? Department { get; init; }

    /// <summary>
    /// Represents the Email property of the ISupportCompanyConfiguration interface. The email of the company's support.
    /// </summary>
    [JsonPropertyName( "email" )]
    [XmlElement( "email" )]
    public string? Email { get; init; }

    /// <summary>
    /// Represents the IsDefault property of the ISupportCompanyConfiguration interface. Whether the configuration should apply by default.
    /// </summary>
    [JsonPropertyName( "isDefault" )]
    [XmlElement( "isDefault" )]
    public bool? IsDefault { get; init; }

    /// <summary>
    /// Represents the Name property of the ISupportCompanyConfiguration interface. The configuration name.
    /// </summary>
    [JsonPropertyName( "name" )]
    [XmlElement( "name" )]
    public string? Name { get; init; }

    /// <summary>
    /// Represents the Type property of the ISupportCompanyConfiguration interface.
    /// </summary>
    [JsonPropertyName( "type" )]
    [XmlElement( "type" )]
    public override ConfigurableComponentType Type => ConfigurableComponentType.SupportCompany;

    /// <summary>
    /// Represents the Uri property of the ISupportCompanyConfiguration interface. The Uri of the company.
    /// </summary>
    [JsonPropertyName( "uri" )]
    [XmlElement( "uri" )]
    public string? Uri { get; init; }

    /// <summary>
    /// Represents the Website property of the ISupportCompanyConfiguration interface. The web site of the company.
    /// </summary>
    [JsonPropertyName( "website" )]
    [XmlElement( "website" )]
    public string? Website { get; init; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Generates a string representing the SupportCompanyConfiguration object.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        // Mirrors the compiler-generated record format, for example "SupportCompanyConfiguration {
        // Id = ..., ContactNumber = ... }".
        StringBuilder builder = new StringBuilder();
        builder.Append( "SupportCompanyConfiguration" );
        builder.Append( " { " );
        if (PrintMembers( builder ))
            builder.Append( ' ' );

        builder.Append( '}' );
        return builder.ToString();
    }

    /// <summary>
    /// Prints the SupportCompanyConfiguration properties to the StringBuilder stream.
    /// </summary>
    /// <param name="builder"></param>
    /// <returns></returns>
    protected override bool PrintMembers( StringBuilder builder )
    {
        // The separator is added only when the base printed something, so there is no leading
        // comma.
        if (base.PrintMembers( builder ))
            builder.Append( ", " );
        builder.Append( "ContactNumber = " );
        // The cast to object lets a null string append nothing instead of choosing a string
        // overload.
        builder.Append( (object?)ContactNumber );
        builder.Append( ", Department = " );
        builder.Append( (object?)Department );
        builder.Append( ", Email = " );
        builder.Append( (object?)Email );
        builder.Append( ", IsDefault = " );
        // A null bool? gives an empty string from ToString, so a null IsDefault prints as blank.
        builder.Append( IsDefault.ToString() );
        builder.Append( ", Name = " );
        builder.Append( (object?)Name );
        builder.Append( ", Uri = " );
        builder.Append( (object?)Uri );
        builder.Append( ", Website = " );
        builder.Append( (object?)Website );
        return true;
    }

    /// <summary>
    /// Hash function.
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
        // Folds each field in with the multiplier -1521134295, the same one record-generated
        // hashes use; the arithmetic is unchecked and wraps on overflow. The set of fields must
        // stay the same as in Equals, or equal records can hash differently.
        return ( ( ( ( ( ( base.GetHashCode() * -1521134295 + EqualityComparer<string?>.Default.GetHashCode( ContactNumber ) ) * -1521134295
                        + EqualityComparer<string?>.Default.GetHashCode( Department ) )      * -1521134295
                        + EqualityComparer<string?>.Default.GetHashCode( Email ) )           * -1521134295
                        + EqualityComparer<bool?>.Default.GetHashCode( IsDefault ) )         * -1521134295
                        + EqualityComparer<string?>.Default.GetHashCode( Name ) )            * -1521134295
                        + EqualityComparer<string?>.Default.GetHashCode( Uri ) ) * -1521134295
               + EqualityComparer<string?>.Default.GetHashCode( Website );
    }

    /// <summary>
    /// Equality function
    /// </summary>
    /// <param name="other">The SupportCompanyConfiguration record to compare against.</param>
    /// <returns></returns>
    public bool Equals( SupportCompanyConfiguration? other )
    {
        // A null other can reach the member accesses only if base.Equals returns true for null, so
        // base.Equals is relied on to reject null. String comparisons are ordinal and
        // case-sensitive.
        return (object)this == other
               || ( base.Equals( (ComponentConfiguration?)other )
                    && EqualityComparer<string?>.Default.Equals( ContactNumber, other.ContactNumber )
                    && EqualityComparer<string?>.Default.Equals( Department, other.Department )
                    && EqualityComparer<string?>.Default.Equals( Email, other.Email )
                    && EqualityComparer<bool?>.Default.Equals( IsDefault, other.IsDefault )
                    && EqualityComparer<string?>.Default.Equals( Name, other.Name )
                    && EqualityComparer<string?>.Default.Equals( Uri, other.Uri )
                    && EqualityComparer<string?>.Default.Equals( Website, other.Website ) );
    }

    #endregion

    #region Copy Constructor

    /// <summary>
    /// Copy Constructor
    /// </summary>
    /// <param name="original">The original to copy</param>
    private SupportCompanyConfiguration( SupportCompanyConfiguration original )
        : base( original )
    {
        // Used by "with" expressions. This is a shallow copy, so reference fields are shared with
        // the original.
        ContactNumber = original.ContactNumber;
        Department    = original.Department;
        Email         = original.Email;
        IsDefault     = original.IsDefault;
        Name          = original.Name;
        Uri           = original.Uri;
        Website       = original.Website;
    }

    #endregion
}
