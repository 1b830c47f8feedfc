/*
 * Holds one user's profile link, display name, notification categories, accepted-terms date and
 * version, and principal name, on top of the id and tenant kept by the base record. An instance is
 * built from arguments, from a JsonElement or from an XmlElement. It is written back to JSON or
 * XML under the same names those constructors read. Both readers and both writers call the base
 * first, so inherited members come before the user fields. Values are set once through init
 * accessors. `with` copies go through the private copy constructor, and Equals compares the
 * notification list by its contents.
 */
using System.Collections.Immutable;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

using T = Torrinix.Principals.Users.TorrinixUser;

namespace Torrinix.Principals.Users;


/// <summary>
/// User record, tagged with the IEEE 2030.5 namespace. Id and tenant come from the
/// TorrinixUserOrGroup base.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TorrinixUser")]
public sealed record TorrinixUser : TorrinixUserOrGroup, ITorrinixUser
{
    /// <summary>
    /// Readonly backing fields for the init-only properties below, so the copy constructor can copy
    /// state field by field without going through the accessors.
    /// </summary>
    private readonly IUserProfile? selmelixProfile;
    private readonly string? displayName;
    private readonly IReadOnlyList<EventCategory>? pushNotificationConfigs;
    private readonly long? termsDate;
    private readonly string? termsVersion;
    private readonly string upn;

    /// <summary>
    /// Ties record equality to TorrinixUser exactly, so a base or sibling type holding the same data
    /// never compares equal to a user.
    /// </summary>
    protected override Type EqualityContract
    {
        get
        {
            return typeof(T);
        }
    }



    /// <summary>
    /// Only the principal name and the two ids are required; every other field defaults to null.
    /// </summary>
    public TorrinixUser(Guid id, Guid tenantId, string userPrincipalName, IUserProfile? selmelixProfile = null, string? displayName = null, IEnumerable<EventCategory>? pushNotificationConfigs = null, long? userAcceptedTermsDate = default, string? userAcceptedTermsVersion = null) : base(id, tenantId)
    {
        SelmelixProfile = selmelixProfile;
        DisplayName = displayName;
        // The caller's sequence is copied into an ImmutableArray, so later changes to that
        // sequence do not reach this record; a null argument stays null.
        PushNotificationConfigs = pushNotificationConfigs?.ToImmutableArray();
        UserAcceptedTermsDate = userAcceptedTermsDate;
        UserAcceptedTermsVersion = userAcceptedTermsVersion;
        UserPrincipalName = userPrincipalName;
    }


    /// <summary>
    /// The base constructor reads the inherited members first. "upn" is the only field here read
    /// with the non-Try getter, matching the non-nullable UserPrincipalName.
    /// </summary>
    internal TorrinixUser(JsonElement json) : base(json)
    {
        SelmelixProfile = json.TryGetUserProfile("selmelixProfile");
        DisplayName = json.TryGetString("displayName");
        PushNotificationConfigs = json.TryGetEventCategoryArray("pushNotificationConfigs");
        UserAcceptedTermsDate = json.TryGetInt64("termsDate");
        UserAcceptedTermsVersion = json.TryGetString("termsVersion");
        UserPrincipalName = json.GetString("upn");
    }


    /// <summary>
    /// The profile and the notification list are looked up with an empty prefix, while the scalar
    /// fields use defaultPrefix.
    /// </summary>
    internal TorrinixUser(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        SelmelixProfile =xmlElement.TryGetUserProfileFromElement("selmelixProfile", "", nsmgr);
        DisplayName =xmlElement.TryGetStringFromElement("displayName", defaultPrefix, nsmgr);
        PushNotificationConfigs =xmlElement.TryGetEventCategoryArrayFromElement("pushNotificationConfigs", "", nsmgr);
        UserAcceptedTermsDate =xmlElement.TryGetInt64FromElement("termsDate", defaultPrefix, nsmgr);
        UserAcceptedTermsVersion =xmlElement.TryGetStringFromElement("termsVersion", defaultPrefix, nsmgr);
        UserPrincipalName =xmlElement.GetStringFromElement("upn", defaultPrefix, nsmgr);
    }



    /// <summary>
    /// Writes the inherited members first, then the user fields under the same keys the JSON
    /// constructor reads. No start or end object is written here.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteObject("selmelixProfile", SelmelixProfile);
        writer.SafeWriteString("displayName", DisplayName);
        writer.SafeWriteStringEnumArray<EventCategory>("pushNotificationConfigs", PushNotificationConfigs);
        writer.SafeWriteInt64("termsDate", UserAcceptedTermsDate);
        writer.SafeWriteString("termsVersion", UserAcceptedTermsVersion);
        // The principal name uses the plain writer rather than a Safe variant, because the
        // property is not nullable.
        writer.WriteString("upn", UserPrincipalName);
    }

    /// <summary>
    /// The outer element is named "TorrinixUser" in the 2030.5 namespace to match the XmlType
    /// attribute.
    /// </summary>
    public async override ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TorrinixUser", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child element, so the attribute pass must run
        // first.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    /// <summary>
    /// Child elements follow the base record's elements, in the same order that ToJson writes its
    /// keys.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("selmelixProfile",null,null,SelmelixProfile).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("displayName",null,null,DisplayName).ConfigureAwait(false);
        await writer.SafeWriteStringEnumArrayToElementAsync("pushNotificationConfigs",null,null,PushNotificationConfigs).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("termsDate",null,null,UserAcceptedTermsDate).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("termsVersion",null,null,UserAcceptedTermsVersion).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("upn",null,null,UserPrincipalName).ConfigureAwait(false);
    }
    /// <summary>
    /// A fixed discriminator string, serialized under "pk". It is part of the Equals tuple and the
    /// hash, but it is the same for every user.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyNameAttribute("pk")]
    [System.Xml.Serialization.XmlElementAttribute("pk")]
    public override string Type => "Principals/Users/TorrinixUser";



    [System.Text.Json.Serialization.JsonPropertyNameAttribute("pushNotificationConfigs")]
    [System.Xml.Serialization.XmlElementAttribute("pushNotificationConfigs")]
    public IReadOnlyList<EventCategory>? PushNotificationConfigs
    {
        get
        {
            return pushNotificationConfigs;
        }
        init
        {
            pushNotificationConfigs = value;
        }
    }



    [System.Text.Json.Serialization.JsonPropertyNameAttribute("termsDate")]
    [System.Xml.Serialization.XmlElementAttribute("termsDate")]
    public long? UserAcceptedTermsDate
    {
        get
        {
            return termsDate;
        }
        init
        {
            termsDate = value;
        }
    }



    [System.Text.Json.Serialization.JsonPropertyNameAttribute("termsVersion")]
    [System.Xml.Serialization.XmlElementAttribute("termsVersion")]
    public string? UserAcceptedTermsVersion
    {
        get
        {
            return termsVersion;
        }
        init
        {
            termsVersion = value;
        }
    }



    [System.Text.Json.Serialization.JsonPropertyNameAttribute("upn")]
    [System.Xml.Serialization.XmlElementAttribute("upn")]
    public string UserPrincipalName
    {
        get
        {
            return upn;
        }
        init
        {
            upn = value;
        }
    }



    [System.Text.Json.Serialization.JsonPropertyNameAttribute("selmelixProfile")]
    [System.Xml.Serialization.XmlElementAttribute("selmelixProfile")]
    public IUserProfile? SelmelixProfile
    {
        get
        {
            return selmelixProfile;
        }
        init
        {
            selmelixProfile = value;
        }
    }



    [System.Text.Json.Serialization.JsonPropertyNameAttribute("displayName")]
    [System.Xml.Serialization.XmlElementAttribute("displayName")]
    public string? DisplayName
    {
        get
        {
            return displayName;
        }
        init
        {
            displayName = value;
        }
    }



    /// <summary>
    /// The notification list is kept out of the tuple, where its own Equals would compare
    /// instances, not items. Two users read from identical JSON hold separate arrays, so a tuple
    /// comparison would call them different, while AreSequenceEqual compares them item by item.
    /// </summary>
    public bool Equals(T? other)
    {
        if ((other is { } a && base.Equals((TorrinixUserOrGroup?)a) && (SelmelixProfile, DisplayName, Type, UserAcceptedTermsDate, UserAcceptedTermsVersion, UserPrincipalName).Equals((a.SelmelixProfile, a.DisplayName, a.Type, a.UserAcceptedTermsDate, a.UserAcceptedTermsVersion, a.UserPrincipalName))) && PushNotificationConfigs.AreSequenceEqual(a.PushNotificationConfigs))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Combines a tuple hash with a hash over the list's contents, matching the user fields that
    /// Equals compares.
    /// </summary>
    public override int GetHashCode()
    {
        // Base members are left out of the hash; the hash uses a subset of the fields Equals
        // checks, so equal users still hash alike.
        return (SelmelixProfile, DisplayName, Type, UserAcceptedTermsDate, UserAcceptedTermsVersion, UserPrincipalName).GetHashCode() + PushNotificationConfigs.GetSequentalHashCode();
    }
    /// <summary>
    /// Follows the shape of the compiler-generated record output: "TorrinixUser { members }".
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append("TorrinixUser");
        stringBuilder.Append(" { ");
        // PrintMembers here always returns true, so a space always comes before the closing brace.
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // A comma goes in only if the base record printed at least one member.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("SelmelixProfile = ");
        builder.Append(SelmelixProfile);
        builder.Append(", DisplayName = ");
        // Appending a null string adds nothing, so a missing name prints as "DisplayName = ,".
        builder.Append(DisplayName);
        builder.Append(", PushNotificationConfigs = ");
        builder.Append(PushNotificationConfigs);
        builder.Append(", UserAcceptedTermsDate = ");
        // Nullable<long>.ToString returns an empty string when there is no value, so a missing
        // date prints as "UserAcceptedTermsDate = ".
        builder.Append(UserAcceptedTermsDate.ToString());
        builder.Append(", UserAcceptedTermsVersion = ");
        builder.Append(UserAcceptedTermsVersion);
        builder.Append(", UserPrincipalName = ");
        builder.Append(UserPrincipalName);
        return true;
    }



    /// <summary>
    /// Used by `with` expressions. The notification list reference is shared between the original
    /// and the copy, not cloned.
    /// </summary>
    private TorrinixUser(TorrinixUser original) : base(original)
    {
        selmelixProfile = original.selmelixProfile;
        displayName = original.displayName;
        pushNotificationConfigs = original.pushNotificationConfigs;
        termsDate = original.termsDate;
        termsVersion = original.termsVersion;
        upn = original.upn;
    }
}
