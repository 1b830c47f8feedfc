/*
 * Holds a user's profile settings and converts them to and from JSON and 2030.5 XML. The public
 * constructor takes every value directly. The two internal constructors read each field by name,
 * either from a JSON object or from child elements under a caller-supplied prefix and namespace
 * manager. ToJson and WriteXmlElementsAsync write the same twelve names in the order they are
 * read, and ToXmlAsync wraps the elements in a UserProfile element. Record equality compares
 * ActiveFeatures through the list object's own Equals, so equal items in separate list instances
 * need not make two profiles equal.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users;

/// <summary>
/// The profile settings of a user. JSON and XML use the same camel-case names; absent optional
/// values are left out when written and read back as null.
/// </summary>
[XmlType(TypeName = "UserProfile", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UserProfile : IUserProfile
{
    /// <summary>
    /// Stores each argument unchanged, with no checks or defaulting, so nulls passed for the
    /// nullable parameters stay null.
    /// </summary>
    public UserProfile(
        string selmelixDeviceId,
        string displayName,
        string emailAddress,
        string residentialSiteId,
        string unitOfMeasurement,
        bool userCompletedConfigurationWizard,
        string userId,
        IReadOnlyList<Features>? activeFeatures,
        bool? isTester,
        string language,
        DateTimeOffset? mobileTermsAcceptanceDate,
        bool? userAcceptedMobileTerms)
    {
        SelmelixDeviceId = selmelixDeviceId;
        DisplayName = displayName;
        EmailAddress = emailAddress;
        ResidentialSiteId = residentialSiteId;
        UnitOfMeasurement = unitOfMeasurement;
        UserCompletedConfigurationWizard = userCompletedConfigurationWizard;
        UserId = userId;
        ActiveFeatures = activeFeatures;
        IsTester = isTester;
        Language = language;
        MobileTermsAcceptanceDate = mobileTermsAcceptanceDate;
        UserAcceptedMobileTerms = userAcceptedMobileTerms;
    }

    /// <summary>
    /// Only DisplayName uses a plain getter; every other field uses a Try getter, and only the
    /// wizard flag replaces a null result with a default.
    /// </summary>
    internal UserProfile(JsonElement json)
    {
        SelmelixDeviceId = json.TryGetString("selmelixDeviceId");
        DisplayName = json.GetString("displayName");
        EmailAddress = json.TryGetString("emailAddress");
        ResidentialSiteId = json.TryGetString("residentialSiteId");
        UnitOfMeasurement = json.TryGetString("unitOfMeasurement");
        // Absence becomes false, so reading {} gives false here while isTester stays null; because
        // ToJson always writes this flag, the next write turns absence into an explicit false.
        UserCompletedConfigurationWizard = json.TryGetBoolean("userCompletedConfigurationWizard") ?? false;
        UserId = json.TryGetString("userId");
        // Read with the string-enum array helper, the counterpart of SafeWriteStringEnumArray in
        // ToJson.
        ActiveFeatures = json.TryGetStringEnumArray<Features>("activeFeatures");
        IsTester = json.TryGetBoolean("isTester");
        Language = json.TryGetString("language");
        MobileTermsAcceptanceDate = json.TryGetDateTimeOffset("mobileTermsAcceptanceDate");
        UserAcceptedMobileTerms = json.TryGetBoolean("userAcceptedMobileTerms");
    }

    /// <summary>
    /// Mirrors the JSON constructor field for field; the caller's prefix and manager are passed
    /// unchanged to every lookup.
    /// </summary>
    internal UserProfile(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        SelmelixDeviceId = xmlElement.TryGetStringFromElement("selmelixDeviceId", defaultPrefix, nsmgr);
        DisplayName = xmlElement.GetStringFromElement("displayName", defaultPrefix, nsmgr);
        EmailAddress = xmlElement.TryGetStringFromElement("emailAddress", defaultPrefix, nsmgr);
        ResidentialSiteId = xmlElement.TryGetStringFromElement("residentialSiteId", defaultPrefix, nsmgr);
        UnitOfMeasurement = xmlElement.TryGetStringFromElement("unitOfMeasurement", defaultPrefix, nsmgr);
        // Same false default as the JSON path, so both formats agree on an absent flag.
        UserCompletedConfigurationWizard = xmlElement.TryGetBooleanFromElement("userCompletedConfigurationWizard", defaultPrefix, nsmgr) ?? false;
        UserId = xmlElement.TryGetStringFromElement("userId", defaultPrefix, nsmgr);
        ActiveFeatures = xmlElement.TryGetStringEnumArrayFromElement<Features>("activeFeatures", defaultPrefix, nsmgr);
        IsTester = xmlElement.TryGetBooleanFromElement("isTester", defaultPrefix, nsmgr);
        Language = xmlElement.TryGetStringFromElement("language", defaultPrefix, nsmgr);
        MobileTermsAcceptanceDate = xmlElement.TryGetDateTimeOffsetFromElement("mobileTermsAcceptanceDate", defaultPrefix, nsmgr);
        UserAcceptedMobileTerms = xmlElement.TryGetBooleanFromElement("userAcceptedMobileTerms", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Plain writers are used only for DisplayName and the wizard flag, so those two keys appear in
    /// every output; the rest go through the Safe writers.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("selmelixDeviceId", SelmelixDeviceId);
        writer.WriteString("displayName", DisplayName);
        writer.SafeWriteString("emailAddress", EmailAddress);
        writer.SafeWriteString("residentialSiteId", ResidentialSiteId);
        writer.SafeWriteString("unitOfMeasurement", UnitOfMeasurement);
        writer.WriteBoolean("userCompletedConfigurationWizard", UserCompletedConfigurationWizard);
        writer.SafeWriteString("userId", UserId);
        writer.SafeWriteStringEnumArray("activeFeatures", ActiveFeatures);
        writer.SafeWriteBoolean("isTester", IsTester);
        writer.SafeWriteString("language", Language);
        writer.SafeWriteDateTimeOffset("mobileTermsAcceptanceDate", MobileTermsAcceptanceDate);
        writer.SafeWriteBoolean("userAcceptedMobileTerms", UserAcceptedMobileTerms);
    }

    /// <summary>
    /// Attributes are written before child elements because XmlWriter accepts attributes only
    /// directly after a start element; the element name and namespace match the XmlType attribute.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "UserProfile", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// No attributes, so this returns a completed ValueTask and ToXmlAsync's await finishes at
    /// once.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The ! only silences nullable warnings; a null value still reaches the Safe writer at run
        // time.
        await writer.SafeWriteStringToElementAsync("selmelixDeviceId", null, null, SelmelixDeviceId!).ConfigureAwait(false);
        // Written with the plain writer, unlike the optional strings around it.
        await writer.WriteStringToElementAsync("displayName", null, null, DisplayName).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("emailAddress", null, null, EmailAddress!).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("residentialSiteId", null, null, ResidentialSiteId!).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("unitOfMeasurement", null, null, UnitOfMeasurement!).ConfigureAwait(false);
        // Non-nullable, so always written; a profile read from XML without this element is written
        // back with it as false.
        await writer.WriteBooleanToElementAsync("userCompletedConfigurationWizard", null, null, UserCompletedConfigurationWizard).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("userId", null, null, UserId!).ConfigureAwait(false);
        await writer.SafeWriteStringEnumArrayToElementAsync("activeFeatures", null, null, ActiveFeatures!).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("isTester", null, null, IsTester).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("language", null, null, Language!).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("mobileTermsAcceptanceDate", null, null, MobileTermsAcceptanceDate).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("userAcceptedMobileTerms", null, null, UserAcceptedMobileTerms).ConfigureAwait(false);
    }

    [JsonPropertyName("selmelixDeviceId")]
    [XmlElement("selmelixDeviceId")]
    public string? SelmelixDeviceId { get; init; }

    /// <summary>
    /// The only non-nullable string; both constructors read it with the plain getters.
    /// </summary>
    [JsonPropertyName("displayName")]
    [XmlElement("displayName")]
    public string DisplayName { get; init; }

    [JsonPropertyName("emailAddress")]
    [XmlElement("emailAddress")]
    public string? EmailAddress { get; init; }

    [JsonPropertyName("residentialSiteId")]
    [XmlElement("residentialSiteId")]
    public string? ResidentialSiteId { get; init; }

    [JsonPropertyName("unitOfMeasurement")]
    [XmlElement("unitOfMeasurement")]
    public string? UnitOfMeasurement { get; init; }

    [JsonPropertyName("userCompletedConfigurationWizard")]
    [XmlElement("userCompletedConfigurationWizard")]
    public bool UserCompletedConfigurationWizard { get; init; }

    [JsonPropertyName("userId")]
    [XmlElement("userId")]
    public string? UserId { get; init; }

    /// <summary>
    /// Null when the profile carries no feature list.
    /// </summary>
    [JsonPropertyName("activeFeatures")]
    [XmlElement("activeFeatures")]
    public IReadOnlyList<Features>? ActiveFeatures { get; init; }

    /// <summary>
    /// Three states: true, false, or null when absent, unlike the wizard flag, which collapses
    /// absence to false.
    /// </summary>
    [JsonPropertyName("isTester")]
    [XmlElement("isTester")]
    public bool? IsTester { get; init; }

    [JsonPropertyName("language")]
    [XmlElement("language")]
    public string? Language { get; init; }

    [JsonPropertyName("mobileTermsAcceptanceDate")]
    [XmlElement("mobileTermsAcceptanceDate")]
    public DateTimeOffset? MobileTermsAcceptanceDate { get; init; }

    [JsonPropertyName("userAcceptedMobileTerms")]
    [XmlElement("userAcceptedMobileTerms")]
    public bool? UserAcceptedMobileTerms { get; init; }
}
