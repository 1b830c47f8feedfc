/*
 * Holds one tariff definition as an immutable record and moves it between three forms: an XML
 * element, a JSON element and a plain constructor, each filling the same eighteen properties.
 * Reading goes through the two internal constructors, which pull every field by its camelCase name
 * using extension helpers. Writing goes back out through ToJson and ToXmlAsync, which emit the
 * same names in the same order. Start date, tariff name and utility name are required on every
 * path, and the other fifteen values are nullable. ToXmlAsync drives two virtual hooks, attributes
 * first and then elements, so a derived record can extend either part.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
// ReSharper disable ConvertCastToLocalFunction

namespace Torrinix.Actors.Tariffs;

/// <summary>
/// The namespace and type name here match the literal strings ToXmlAsync passes to
/// WriteStartElementAsync. Changing one without the other makes XmlSerializer output and the
/// hand-written output disagree.
/// </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffDefinition" )]
public record TariffDefinition : ITariffDefinition, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Builds the record from an already parsed XML element. defaultPrefix and nsmgr are passed
    /// unchanged to every lookup, so all child names resolve through the caller's namespace manager
    /// in the same way.
    /// </summary>
    internal TariffDefinition( System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        Country                   = xmlElement.TryGetStringFromElement( "country", defaultPrefix, nsmgr );
        Description               = xmlElement.TryGetStringFromElement( "description", defaultPrefix, nsmgr );
        EndDate                   = xmlElement.TryGetInt64FromElement( "endDate", defaultPrefix, nsmgr );
        EnergyComments            = xmlElement.TryGetStringFromElement( "energyComments", defaultPrefix, nsmgr );
        EnergyRateStructureJson   = xmlElement.TryGetStringFromElement( "energyRateStructureJson", defaultPrefix, nsmgr );
        EnergyWeekdayScheduleJson = xmlElement.TryGetStringFromElement( "energyWeekdayScheduleJson", defaultPrefix, nsmgr );
        EnergyWeekendScheduleJson = xmlElement.TryGetStringFromElement( "energyWeekendScheduleJson", defaultPrefix, nsmgr );
        Label                     = xmlElement.TryGetStringFromElement( "label", defaultPrefix, nsmgr );
        Revisions                 = xmlElement.TryGetStringFromElement( "revisions", defaultPrefix, nsmgr );
        // Like every other field, the source element is looked up with defaultPrefix, so it is
        // matched the same way as its sibling fields.
        Source                    = xmlElement.TryGetTariffSourceFromElement( "source", defaultPrefix, nsmgr );
        // StartDate, TariffName and UtilityName are read with the Get helpers instead of TryGet,
        // matching the three non-nullable properties. What happens when one of these elements is
        // absent is decided by those helpers, not by this constructor.
        StartDate                 = xmlElement.GetInt64FromElement( "startDate", defaultPrefix, nsmgr );
        TariffJson                = xmlElement.TryGetStringFromElement( "tariffJson", defaultPrefix, nsmgr );
        TariffName                = xmlElement.GetStringFromElement( "tariffName", defaultPrefix, nsmgr );
        Uri                       = xmlElement.TryGetStringFromElement( "uri", defaultPrefix, nsmgr );
        UriSource                 = xmlElement.TryGetStringFromElement( "uriSource", defaultPrefix, nsmgr );
        UriSourceFile             = xmlElement.TryGetStringFromElement( "uriSourceFile", defaultPrefix, nsmgr );
        UserCreatorId             = xmlElement.TryGetStringFromElement( "userCreatorId", defaultPrefix, nsmgr );
        UtilityName               = xmlElement.GetStringFromElement( "utilityName", defaultPrefix, nsmgr );
    }

    /// <summary>
    /// Reads the same keys that ToJson writes. The object produced by wrapping ToJson output in
    /// braces can therefore be parsed back through this constructor into a record whose properties
    /// hold the same values.
    /// </summary>
    internal TariffDefinition( JsonElement json )
    {
        Country                   = json.TryGetString( "country" );
        Description               = json.TryGetString( "description" );
        EndDate                   = json.TryGetInt64( "endDate" );
        EnergyComments            = json.TryGetString( "energyComments" );
        EnergyRateStructureJson   = json.TryGetString( "energyRateStructureJson" );
        EnergyWeekdayScheduleJson = json.TryGetString( "energyWeekdayScheduleJson" );
        EnergyWeekendScheduleJson = json.TryGetString( "energyWeekendScheduleJson" );
        Label                     = json.TryGetString( "label" );
        Revisions                 = json.TryGetString( "revisions" );
        // The enum is read through its own helper, and its writing counterpart is
        // SafeWriteStringEnum in ToJson. The two helpers must agree on how a TariffSource value is
        // spelled, or a round trip loses it.
        Source                    = json.TryGetTariffSource( "source" );
        // As in the XML constructor, only startDate, tariffName and utilityName use the non-Try
        // readers, matching their non-nullable properties.
        StartDate                 = json.GetInt64( "startDate" );
        TariffJson                = json.TryGetString( "tariffJson" );
        TariffName                = json.GetString( "tariffName" );
        Uri                       = json.TryGetString( "uri" );
        UriSource                 = json.TryGetString( "uriSource" );
        UriSourceFile             = json.TryGetString( "uriSourceFile" );
        UserCreatorId             = json.TryGetString( "userCreatorId" );
        UtilityName               = json.GetString( "utilityName" );
    }

    /// <summary>
    /// The three required values come first and every optional one defaults to null. For example,
    /// new TariffDefinition(100, "T1", "U1") sets StartDate to 100 and leaves all fifteen optional
    /// properties, EndDate included, null. The optional parameters are not in property order, so
    /// named arguments are the reliable way to set them.
    /// </summary>
    public TariffDefinition( Int64      startDate,
                             string     tariffName,
                             string     utilityName,
                             string?    country                   = null,
                             string?    description               = null,
                             Int64?     endDate                   = null,
                             string?    energyComments            = null,
                             string?    energyRateStructureJson   = null,
                             string?    energyWeekdayScheduleJson = null,
                             string?    energyWeekendScheduleJson = null,
                             string?    label                     = null,
                             string?    revisions                 = null,
                             TariffSource? source                      = null,
                             string?    tariffJson                = null,
                             string?    uri                       = null,
                             string?    uriSource                 = null,
                             string?    uriSourceFile             = null,
                             string?    userCreatorId             = null )
    {
        Country                   = country;
        Description               = description;
        EndDate                   = endDate;
        EnergyComments            = energyComments;
        EnergyRateStructureJson   = energyRateStructureJson;
        EnergyWeekdayScheduleJson = energyWeekdayScheduleJson;
        EnergyWeekendScheduleJson = energyWeekendScheduleJson;
        Label                     = label;
        Revisions                 = revisions;
        Source                    = source;
        StartDate                 = startDate;
        TariffJson                = tariffJson;
        TariffName                = tariffName;
        Uri                       = uri;
        UriSource                 = uriSource;
        UriSourceFile             = uriSourceFile;
        UserCreatorId             = userCreatorId;
        UtilityName               = utilityName;
    }

    /// <summary>
    /// Each JsonPropertyName and XmlElement pair repeats the key used by the hand-written readers
    /// and writers. Renaming a key means changing it here, in both internal constructors, in ToJson
    /// and in WriteXmlElementsAsync.
    /// </summary>
    [JsonPropertyName( "country" )]
    [XmlElement( "country" )]
    public string? Country { get; init; }

    [JsonPropertyName( "description" )]
    [XmlElement( "description" )]
    public string? Description { get; init; }

    [JsonPropertyName( "endDate" )]
    [XmlElement( "endDate" )]
    public Int64? EndDate { get; init; }

    [JsonPropertyName( "energyComments" )]
    [XmlElement( "energyComments" )]
    public string? EnergyComments { get; init; }

    [JsonPropertyName( "energyRateStructureJson" )]
    [XmlElement( "energyRateStructureJson" )]
    public string? EnergyRateStructureJson { get; init; }

    [JsonPropertyName( "energyWeekdayScheduleJson" )]
    [XmlElement( "energyWeekdayScheduleJson" )]
    public string? EnergyWeekdayScheduleJson { get; init; }

    [JsonPropertyName( "energyWeekendScheduleJson" )]
    [XmlElement( "energyWeekendScheduleJson" )]
    public string? EnergyWeekendScheduleJson { get; init; }

    [JsonPropertyName( "label" )]
    [XmlElement( "label" )]
    public string? Label { get; init; }

    [JsonPropertyName( "revisions" )]
    [XmlElement( "revisions" )]
    public string? Revisions { get; init; }

    /// <summary>
    /// Source is the only non-string, non-numeric property, and every path reads and writes it
    /// through dedicated TariffSource or enum helpers.
    /// </summary>
    [JsonPropertyName( "source" )]
    [XmlElement( "source" )]
    public TariffSource? Source { get; init; }

    /// <summary>
    /// StartDate is a plain Int64, while EndDate is nullable. Only the start of the range is
    /// mandatory on every construction path.
    /// </summary>
    [JsonPropertyName( "startDate" )]
    [XmlElement( "startDate" )]
    public Int64 StartDate { get; init; }

    [JsonPropertyName( "tariffJson" )]
    [XmlElement( "tariffJson" )]
    public string? TariffJson { get; init; }

    /// <summary>
    /// TariffName and UtilityName have no initializer. Each of the three constructors assigns them,
    /// so any new constructor must do the same to keep them set.
    /// </summary>
    [JsonPropertyName( "tariffName" )]
    [XmlElement( "tariffName" )]
    public string TariffName { get; init; }

    [JsonPropertyName( "uri" )]
    [XmlElement( "uri" )]
    public string? Uri { get; init; }

    [JsonPropertyName( "uriSource" )]
    [XmlElement( "uriSource" )]
    public string? UriSource { get; init; }

    [JsonPropertyName( "uriSourceFile" )]
    [XmlElement( "uriSourceFile" )]
    public string? UriSourceFile { get; init; }

    [JsonPropertyName( "userCreatorId" )]
    [XmlElement( "userCreatorId" )]
    public string? UserCreatorId { get; init; }

    [JsonPropertyName( "utilityName" )]
    [XmlElement( "utilityName" )]
    public string UtilityName { get; init; }

    /// <summary>
    /// Writes property pairs only, with no WriteStartObject or WriteEndObject. The caller must open
    /// an object before the call and close it afterwards, which also lets these fields sit inside a
    /// larger object. Nullable values go through the Safe helpers, while the three required ones
    /// are written directly with Utf8JsonWriter's own WriteInt64 and WriteString.
    /// </summary>
    public virtual void ToJson( Utf8JsonWriter writer )
    {
        writer.SafeWriteString( "country", Country );
        writer.SafeWriteString( "description", Description );
        writer.SafeWriteInt64( "endDate", EndDate );
        writer.SafeWriteString( "energyComments", EnergyComments );
        writer.SafeWriteString( "energyRateStructureJson", EnergyRateStructureJson );
        writer.SafeWriteString( "energyWeekdayScheduleJson", EnergyWeekdayScheduleJson );
        writer.SafeWriteString( "energyWeekendScheduleJson", EnergyWeekendScheduleJson );
        writer.SafeWriteString( "label", Label );
        writer.SafeWriteString( "revisions", Revisions );
        writer.SafeWriteStringEnum( "source", Source );
        writer.WriteInt64( "startDate", StartDate );
        writer.SafeWriteString( "tariffJson", TariffJson );
        writer.WriteString( "tariffName", TariffName );
        writer.SafeWriteString( "uri", Uri );
        writer.SafeWriteString( "uriSource", UriSource );
        writer.SafeWriteString( "uriSourceFile", UriSourceFile );
        writer.SafeWriteString( "userCreatorId", UserCreatorId );
        writer.WriteString( "utilityName", UtilityName );
    }

    /// <summary>
    /// The order is fixed: open the element, write attributes, write child elements, then close.
    /// XmlWriter only accepts attributes on the open element before any content is written, so
    /// WriteXmlAttributesAsync must run before WriteXmlElementsAsync. The namespace literal here
    /// must stay equal to the one in the XmlType attribute.
    /// </summary>
    public virtual async ValueTask ToXmlAsync( XmlWriter writer )
    {
        await writer.WriteStartElementAsync( null, "TariffDefinition", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <summary>
    /// This record has no XML attributes of its own, so it returns an already completed ValueTask
    /// without any asynchronous work. A derived record can override this to add attributes at the
    /// one point where XmlWriter still allows them.
    /// </summary>
    public virtual ValueTask WriteXmlAttributesAsync( XmlWriter writer )
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Child elements are written in alphabetical order of their names, the same order the
    /// constructors read them in. Null is passed for the prefix and namespace of each child,
    /// leaving the choice of namespace to the helpers and the writer's scope. The required
    /// startDate, tariffName and utilityName use the non-Safe writers.
    /// </summary>
    public virtual async ValueTask WriteXmlElementsAsync( XmlWriter writer )
    {
        await writer.SafeWriteStringToElementAsync( "country", null, null, Country ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "description", null, null, Description ).ConfigureAwait( false );
        await writer.SafeWriteInt64ToElementAsync( "endDate", null, null, EndDate ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "energyComments", null, null, EnergyComments ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "energyRateStructureJson", null, null, EnergyRateStructureJson ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "energyWeekdayScheduleJson", null, null, EnergyWeekdayScheduleJson ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "energyWeekendScheduleJson", null, null, EnergyWeekendScheduleJson ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "label", null, null, Label ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "revisions", null, null, Revisions ).ConfigureAwait( false );
        // The enum goes through its own element helper, mirroring TryGetTariffSourceFromElement in
        // the XML constructor.
        await writer.SafeWriteStringEnumToElementAsync( "source", null, null, Source ).ConfigureAwait( false );
        await writer.WriteInt64ToElementAsync( "startDate", null, null, StartDate ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "tariffJson", null, null, TariffJson ).ConfigureAwait( false );
        await writer.WriteStringToElementAsync( "tariffName", null, null, TariffName ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "uri", null, null, Uri ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "uriSource", null, null, UriSource ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "uriSourceFile", null, null, UriSourceFile ).ConfigureAwait( false );
        await writer.SafeWriteStringToElementAsync( "userCreatorId", null, null, UserCreatorId ).ConfigureAwait( false );
        // utilityName is written last. Derived records that override this method and call the base
        // get all eighteen elements before any of their own.
        await writer.WriteStringToElementAsync( "utilityName", null, null, UtilityName ).ConfigureAwait( false );
    }
}
