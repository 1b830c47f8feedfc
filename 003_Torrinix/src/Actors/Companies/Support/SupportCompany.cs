using Torrinix.Actors.Configuration;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support;

/// <summary>
/// Represents a support company in 2030.5.
/// </summary>
[XmlType( TypeName = "SupportCompany",
          Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record SupportCompany :
    VirtualActor,
    ISupportCompany
{
    #region Protected/Virtual Properties

    /// <summary>
    /// The type used for record equality comparisons.
    /// </summary>
    protected override Type EqualityContract => typeof( SupportCompany );

    #endregion

    #region Construction

    /// <summary>
    /// Constructs an instance of a SupportCompany class
    /// </summary>
    /// <param name="id">The component identifier.</param>
    /// <param name="name">The name of the component.</param>
    /// <param name="ownerId">The identifier of the component owner.</param>
    /// <param name="configuration">The component configuration object.</param>
    /// <param name="creationDate">The creation date of the SupportCompany.</param>
    /// <param name="description">A short sentence or two sentence describing the component.</param>
    /// <param name="hashTags">The collection of hash tags associated with the organization.</param>
    /// <param name="isDefault">Whether the configuration should apply by default.</param>
    /// <param name="isRemoved">Whether the component is removed.</param>
    /// <param name="removedDate">The date of removal.</param>
    /// <param name="roleScopes">The role scopes encapsulated in a roleScopes object.</param>
    public SupportCompany( Guid                       id,
                           string                     name,
                           Guid                       ownerId,
                           IComponentConfiguration?   configuration = null,
                           long?                      creationDate  = null,
                           string?                    description   = null,
                           IEnumerable<string>?       hashTags      = null,
                           bool?                      isDefault     = null,
                           bool?                      isRemoved     = null,
                           DateTimeOffset?            removedDate   = null,
                           IRoleScopes?               roleScopes    = null )
        : base( id,
                name,
                ownerId,
                description,
                hashTags,
                isRemoved,
                removedDate,
                roleScopes )
    {
        // Configuration is stored as given, and its IsDefault is not kept in step with the
        // company's; SupportCompanyHelper.SetIsDefaultInConfiguration copies it across.
        CreationDate  = creationDate;
        IsDefault     = isDefault;
        Configuration = configuration;
    }

    /// <summary>
    /// The Json construction implementation
    /// </summary>
    /// <param name="json"></param>
    internal SupportCompany( System.Text.Json.JsonElement json )
        : base( json )
    {
        // The concrete configuration type is picked by ComponentConfigurationJsonSerializer, so it
        // is not necessarily a SupportCompanyConfiguration, which the helper's cast assumes.
        Configuration = ComponentConfigurationJsonSerializer.TryGetComponentConfiguration( json, "configuration" );
        // creationDate is kept as a raw Int64, with no time unit or epoch conversion done here.
        CreationDate    = json.TryGetInt64( "creationDate" );
        IsDefault       = json.TryGetBoolean( "isDefault" );
    }

    /// <summary>
    /// The Xml construction implementation
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    internal SupportCompany( System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager? nsmgr )
        : base( xmlElement, defaultPrefix, nsmgr )
    {
        // The configuration is looked up with an empty prefix and the given nsmgr, unlike the
        // sibling fields, which use defaultPrefix. Changing one lookup without the other can
        // change which element matches.
        Configuration = ComponentConfigurationXmlSerializer.TryGetComponentConfigurationFromElement( xmlElement, "configuration", "", nsmgr );
        CreationDate    = xmlElement.TryGetInt64FromElement( "creationDate", defaultPrefix, nsmgr );
        IsDefault       = xmlElement.TryGetBooleanFromElement( "isDefault", defaultPrefix, nsmgr );
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Write the SupportCompany object to a Utf8JsonWriter
    /// </summary>
    /// <param name="writer">The writer to write to.</param>
    public override void ToJson( Utf8JsonWriter writer )
    {
        // Base properties are written first. configuration is written last, as a nested object.
        base.ToJson( writer );

        writer.SafeWriteInt64( "creationDate", CreationDate );
        writer.SafeWriteBoolean( "isDefault", IsDefault );
        writer.SafeWriteObject( "configuration", Configuration );
    }

    /// <summary>
    /// Write the SupportCompany to the XmlWriter object as an XML element.
    /// </summary>
    /// <param name="writer"></param>
    /// <returns></returns>
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // The element is written in the 2030.5 namespace to match the XmlType attribute and the
        // readers.
        await writer.WriteStartElementAsync( null, "SupportCompany", "urn:ieee:std:2030.5:ns" )
                    .ConfigureAwait( false );
        // Attributes have to be written before the child elements.
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <summary>
    /// The common method to write SupportCompany data to an XmlWriter.
    /// NOTE: This does not write the start and end elements, so these need to be provided by the caller.
    /// </summary>
    /// <param name="writer"></param>
    /// <returns></returns>
    public override async ValueTask WriteXmlElementsAsync( XmlWriter writer )
    {
        await base.WriteXmlElementsAsync( writer ).ConfigureAwait( false );

        await writer.SafeWriteInt64ToElementAsync( "creationDate",
                                                        null,
                                                        null,
                                                        CreationDate ).ConfigureAwait( false );
        await writer.SafeWriteBooleanToElementAsync( "isDefault",
                                                     null,
                                                     null,
                                                     IsDefault ).ConfigureAwait( false );
        // The configuration's own element writer supplies the nested content; null namespace
        // arguments keep it in the inherited namespace.
        await writer.SafeWriteObjectToElementAsync( "configuration",
                                                    null,
                                                    null,
                                                    Configuration ).ConfigureAwait( false );
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Represents the Type property of the ISupportCompany interface.
    /// </summary>
    [JsonPropertyName( "pk" )]
    [XmlElement( "pk" )]
    public override string Type => "Actors/Companies/Support/SupportCompany";

    /// <summary>
    /// Represents the CreationDate property of the ISupportCompany interface.
    /// </summary>
    [JsonPropertyName( "creationDate" )]
    [XmlElement( "creationDate" )]
    public long? CreationDate { get; init; }

    /// <summary>
    /// Represents the IsDefault property of the ISupportCompany interface.
    /// </summary>
    [JsonPropertyName( "isDefault" )]
    [XmlElement( "isDefault" )]
    public bool? IsDefault { get; init; }

    /// <summary>
    /// Represents the Configuration property of the ISupportCompany interface.
    /// </summary>
    [JsonPropertyName( "configuration" )]
    [XmlElement( "configuration" )]
    public IComponentConfiguration? Configuration { get; init; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Generates a string representing the SupportCompany object.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        // Same layout as a generated record ToString, wrapping the PrintMembers output in braces.
        StringBuilder builder = new StringBuilder();
        builder.Append( "SupportCompany" );
        builder.Append( " { " );
        if (PrintMembers( builder ))
            builder.Append( ' ' );

        builder.Append( '}' );
        return builder.ToString();
    }

    /// <summary>
    /// Prints the SupportCompany properties to the StringBuilder stream.
    /// </summary>
    /// <param name="builder"></param>
    /// <returns></returns>
    protected override bool PrintMembers( StringBuilder builder )
    {
        if (base.PrintMembers( builder ))
            builder.Append( ", " );

        builder.Append( "CreationDate = " );
        builder.Append( CreationDate.ToString() );
        builder.Append( ", IsDefault = " );
        builder.Append( IsDefault.ToString() );
        builder.Append( ", Configuration = " );
        // Nested configuration text comes from that record's own ToString.
        builder.Append( (object?)Configuration );
        return true;
    }

    /// <summary>
    /// Hash function.
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
        // Configuration is hashed through its own GetHashCode, so two companies hash alike only
        // when their configurations are value-equal.
        return ( ( ( base.GetHashCode()             * -1521134295
                        + EqualityComparer<long?>.Default.GetHashCode( CreationDate ) ) * -1521134295
                        + EqualityComparer<bool?>.Default.GetHashCode( IsDefault ) ) * -1521134295
                        + EqualityComparer<IComponentConfiguration?>.Default.GetHashCode( Configuration ) );
    }

    /// <summary>
    /// Equality function
    /// </summary>
    /// <param name="other">The SupportCompany record to compare against.</param>
    /// <returns></returns>
    public bool Equals( SupportCompany? other )
    {
        // Configuration equality uses the default comparer for the interface, which ends in the
        // concrete record's Equals, so configurations of different concrete types are never equal.
        return (object)this == other
               || ( base.Equals( (VirtualActor?)other )
                    && EqualityComparer<long?>.Default.Equals( CreationDate, other.CreationDate )
                    && EqualityComparer<bool?>.Default.Equals( IsDefault, other.IsDefault )
                    && EqualityComparer<IComponentConfiguration?>.Default.Equals( Configuration, other.Configuration ) );
    }

    #endregion

    #region Copy Constructor

    /// <summary>
    /// Copy Constructor
    /// </summary>
    /// <param name="original">The original to copy</param>
    private SupportCompany( SupportCompany original )
        : base( original )
    {
        // Shallow copy: the Configuration reference is shared, which holds up only while the
        // configuration records stay immutable.
        CreationDate    = original.CreationDate;
        IsDefault       = original.IsDefault;
        Configuration = original.Configuration;
    }

    #endregion
}
