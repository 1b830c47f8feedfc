/*
 * Defines CustomerDetails, an immutable record that holds a customer's name, address, phone and
 * e-mail strings plus a list of manufacture accounts, and reads and writes them as JSON and as XML
 * in the IEEE 2030.5 namespace. One public constructor builds it from values. Two internal
 * constructors fill the same properties from a JsonElement or an XmlElement using the Torrinix Try
 * helpers. ToJson and the XML writers emit the same key names the readers look for, several of
 * them lowercase forms such as firstname or addressZipcode that differ from the property names, so
 * a rename on one side must be made on the other. Equality and hashing are written by hand so that
 * the account list is compared by content.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.Json;
using System.Xml;
using System.Runtime.CompilerServices;
using EnumerableExtensions = System.EnumerableExtensions;
using AsyncXmlElementExtensions = System.Xml.Serialization.AsyncXmlElementExtensions;
using JsonElementExtensions = Torrinix.Text.Json.JsonElementExtensions;
using XmlElementExtensions = System.Xml.Serialization.XmlElementExtensions;
using XmlSerializationExtensions = System.Xml.XmlSerializationExtensions;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Immutable;
using String = System.String;

namespace Torrinix.Actors.CustomerService;

/// <summary>
/// The XML type name and namespace match those that ToXmlAsync writes for the outer element.
/// </summary>
[XmlType ("CustomerDetails", Namespace="urn:ieee:std:2030.5:ns")]
public sealed record CustomerDetails :
    ICustomerDetails,
    IGraphSerializable,
    IXmlSerialize,
    IJsonSerialize,
    IEquatable<CustomerDetails>
{
    /// <summary>
    /// Backing field for ManufactureAccounts. The public constructor stores an immutable copy here,
    /// while the JSON and XML constructors store whatever list the Try helpers return.
    /// </summary>
    private readonly IReadOnlyList<IManufactureAccounts> _ManufactureAccounts;
    [XmlElement ("accountsList")]
    [JsonPropertyName ("accountsList")]
    public IReadOnlyList<IManufactureAccounts> ManufactureAccounts 
    { 
        [MethodImpl (MethodImplOptions.AggressiveInlining)]
        get => _ManufactureAccounts; 
        
        [MethodImpl (MethodImplOptions.AggressiveInlining)]
        init => _ManufactureAccounts = value; 
    }
    public CustomerDetails (
        string? addressCity = null,
        string? addressCountry = null,
        string? addressStateProvince = null,
        string? addressStreet = null,
        string? addressZipCode = null,
        string? contactEmailAddress = null,
        string? firstName = null,
        string? fullName = null,
        string? homePhone = null,
        string? lastName = null,
        IEnumerable<IManufactureAccounts>? manufactureAccounts = null,
        string? mobilePhone = null)
    {
        // ToImmutableArray copies the caller's sequence, so later changes to it do not reach this
        // record. A null argument leaves the list null despite its non-nullable type, because the
        // null-forgiving operator only suppresses the compiler warning.
        ManufactureAccounts = manufactureAccounts?.ToImmutableArray ()!;
        AddressCity = addressCity;
        AddressCountry = addressCountry;
        AddressStateProvince = addressStateProvince;
        AddressStreet = addressStreet;
        AddressZipCode = addressZipCode;
        ContactEmailAddress = contactEmailAddress;
        FirstName = firstName;
        FullName = fullName;
        HomePhone = homePhone;
        LastName = lastName;
        MobilePhone = mobilePhone;
    }
    /// <summary>
    /// Reads each property by its JSON key. The keys must match those written by ToJson, for
    /// example firstname for FirstName and addressStateprovince for AddressStateProvince.
    /// </summary>
    internal CustomerDetails (JsonElement json)
    {
        AddressCity = json.TryGetString ("addressCity");
        AddressCountry = json.TryGetString ("addressCountry");
        AddressStateProvince = json.TryGetString ("addressStateprovince");
        AddressStreet = json.TryGetString ("addressStreet");
        AddressZipCode = json.TryGetString ("addressZipcode");
        ContactEmailAddress = json.TryGetString ("contactEmailAddress");
        FirstName = json.TryGetString ("firstname");
        FullName = json.TryGetString ("fullname");
        HomePhone = json.TryGetString ("homePhone");
        LastName = json.TryGetString ("lastname");
        // The accountsList key is parsed into IManufactureAccounts items by the array helper for
        // that type; it is the same key that ToJson writes first.
        ManufactureAccounts = json.TryGetManufactureAccountsArray ("accountsList")!;
        MobilePhone = json.TryGetString ("mobilePhone");
    }
    /// <summary>
    /// Reads the same names as child elements and passes defaultPrefix and nsmgr on to every string
    /// lookup, so the lookups resolve within the caller's namespace setup.
    /// </summary>
    internal CustomerDetails (
        XmlElement xmlElement,
        string? defaultPrefix,
        XmlNamespaceManager? nsmgr)
    {
        AddressCity = xmlElement.TryGetStringFromElement ("addressCity", defaultPrefix, nsmgr);
        AddressCountry = xmlElement.TryGetStringFromElement ("addressCountry", defaultPrefix, nsmgr);
        AddressStateProvince = xmlElement.TryGetStringFromElement ("addressStateprovince", defaultPrefix, nsmgr);
        AddressStreet = xmlElement.TryGetStringFromElement ("addressStreet", defaultPrefix, nsmgr);
        AddressZipCode = xmlElement.TryGetStringFromElement ("addressZipcode", defaultPrefix, nsmgr);
        ContactEmailAddress = xmlElement.TryGetStringFromElement ("contactEmailAddress", defaultPrefix, nsmgr);
        FirstName = xmlElement.TryGetStringFromElement ("firstname", defaultPrefix, nsmgr);
        FullName = xmlElement.TryGetStringFromElement ("fullname", defaultPrefix, nsmgr);
        HomePhone = xmlElement.TryGetStringFromElement ("homePhone", defaultPrefix, nsmgr);
        LastName = xmlElement.TryGetStringFromElement ("lastname", defaultPrefix, nsmgr);
        // Unlike the string fields, the account list is looked up with an empty prefix rather than
        // defaultPrefix, though it still uses the same namespace manager.
        ManufactureAccounts = xmlElement.TryGetManufactureAccountsArrayFromElement ("accountsList", "", nsmgr)!;
        MobilePhone = xmlElement.TryGetStringFromElement ("mobilePhone", defaultPrefix, nsmgr);
    }
    /// <summary>
    /// Writes only the properties and not the surrounding braces, so the caller must open the JSON
    /// object before this call and close it afterwards. The account list goes first, which does not
    /// matter to the reader, since the reader looks keys up by name.
    /// </summary>
    public void ToJson (Utf8JsonWriter writer)
    {
        writer.SafeWriteObjectArray ("accountsList", ManufactureAccounts);
        writer.SafeWriteString ("addressCity", AddressCity);
        writer.SafeWriteString ("addressCountry", AddressCountry);
        writer.SafeWriteString ("addressStateprovince", AddressStateProvince);
        writer.SafeWriteString ("addressStreet", AddressStreet);
        writer.SafeWriteString ("addressZipcode", AddressZipCode);
        writer.SafeWriteString ("contactEmailAddress", ContactEmailAddress);
        writer.SafeWriteString ("firstname", FirstName);
        writer.SafeWriteString ("fullname", FullName);
        writer.SafeWriteString ("homePhone", HomePhone);
        writer.SafeWriteString ("lastname", LastName);
        writer.SafeWriteString ("mobilePhone", MobilePhone);
    }
    /// <summary>
    /// Writes a complete CustomerDetails element in the 2030.5 namespace. XmlWriter requires
    /// attributes to come after the start tag and before any child element, so
    /// WriteXmlAttributesAsync has to run before WriteXmlElementsAsync. ConfigureAwait(false) keeps
    /// the continuations off any captured synchronization context.
    /// </summary>
    public async ValueTask ToXmlAsync (XmlWriter writer)
    {
        await writer.WriteStartElementAsync (null, "CustomerDetails", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
        await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
        await WriteXmlElementsAsync (writer).ConfigureAwait (false);
        await writer.WriteEndElementAsync ().ConfigureAwait (false);
    }
    /// <summary>
    /// CustomerDetails has no XML attributes, so this returns an already completed task without
    /// touching the writer.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync (XmlWriter writer) => 
        ValueTask.CompletedTask;
    /// <summary>
    /// Writes one child element per property, passing null prefix and namespace arguments to each
    /// Safe helper. The element names mirror those the XML constructor reads, with accountsList
    /// first.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync (XmlWriter writer)
    {
        await writer.SafeWriteObjectArrayToElementAsync (
            "accountsList", null, null,
            ManufactureAccounts).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "addressCity", null, null,
            AddressCity).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "addressCountry", null, null,
            AddressCountry).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "addressStateprovince", null, null,
            AddressStateProvince).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "addressStreet", null, null,
            AddressStreet).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "addressZipcode", null, null,
            AddressZipCode).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "contactEmailAddress", null, null,
            ContactEmailAddress).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "firstname", null, null,
            FirstName).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "fullname", null, null,
            FullName).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "homePhone", null, null,
            HomePhone).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "lastname", null, null,
            LastName).ConfigureAwait (false);
        await writer.SafeWriteStringToElementAsync (
            "mobilePhone", null, null,
            MobilePhone).ConfigureAwait (false);
    }
    /// <summary>
    ///     The address/location where a customer resides.
    /// </summary>
    [XmlElement ("addressCity")]
    [JsonPropertyName ("addressCity")]
    public string? AddressCity { get; init; }
    /// <summary>
    ///     The address/location where a customer resides.
    /// </summary>
    [XmlElement ("addressCountry")]
    [JsonPropertyName ("addressCountry")]
    public string? AddressCountry { get; init; }
    /// <summary>
    ///     The address/location where a customer resides.
    /// </summary>
    [XmlElement ("addressStateprovince")]
    [JsonPropertyName ("addressStateprovince")]
    public string? AddressStateProvince { get; init; }
    /// <summary>
    ///     The address/location where a customer resides.
    /// </summary>
    [XmlElement ("addressStreet")]
    [JsonPropertyName ("addressStreet")]
    public string? AddressStreet { get; init; }
    /// <summary>
    ///     The address/location where a customer resides.
    /// </summary>
    [XmlElement ("addressZipcode")]
    [JsonPropertyName ("addressZipcode")]
    public string? AddressZipCode { get; init; }
    /// <summary>
    ///     Contact email addresses for customer.
    /// </summary>
    [XmlElement ("contactEmailAddress")]
    [JsonPropertyName ("contactEmailAddress")]
    public string? ContactEmailAddress { get; init; }
    /// <summary>
    /// The serialized names firstname, fullname and lastname are all lowercase, unlike the property
    /// names, and must stay identical to the strings used in the constructors and writers.
    /// </summary>
    [XmlElement ("firstname")]
    [JsonPropertyName ("firstname")]
    public string? FirstName { get; init; }
    [XmlElement ("fullname")]
    [JsonPropertyName ("fullname")]
    public string? FullName { get; init; }
    [XmlElement ("homePhone")]
    [JsonPropertyName ("homePhone")]
    public string? HomePhone { get; init; }
    [XmlElement ("lastname")]
    [JsonPropertyName ("lastname")]
    public string? LastName { get; init; }
    [XmlElement ("mobilePhone")]
    [JsonPropertyName ("mobilePhone")]
    public string? MobilePhone { get; init; }
    /// <summary>
    /// Replaces the compiler-generated record equality, which would compare the account list by
    /// reference. The eleven strings are compared in two tuples, of seven and of four, using
    /// ordinal string equality. The two lists are then compared as sequences through
    /// AreSequenceEqual, with null as its third argument.
    /// </summary>
    public bool Equals (CustomerDetails? other) =>
        other is not null &&
        (AddressCity, AddressCountry, AddressStateProvince, AddressStreet, AddressZipCode, ContactEmailAddress, FirstName) ==
            (other.AddressCity, other.AddressCountry, other.AddressStateProvince, other.AddressStreet, other.AddressZipCode, other.ContactEmailAddress, other.FirstName) &&
        (FullName, HomePhone, LastName, MobilePhone) ==
            (other.FullName, other.HomePhone, other.LastName, other.MobilePhone) &&
        EnumerableExtensions.AreSequenceEqual (ManufactureAccounts, other.ManufactureAccounts, null);
    /// <summary>
    /// HashCode.Combine takes at most eight values, so the eleven strings are hashed in the same
    /// seven-and-four split used by Equals. The two results are added to the sequence hash of the
    /// account list, and every input hashed here is also compared in Equals.
    /// </summary>
    public override int GetHashCode () =>
        HashCode.Combine (AddressCity, AddressCountry, AddressStateProvince, AddressStreet, AddressZipCode, ContactEmailAddress, FirstName) +
        HashCode.Combine (FullName, HomePhone, LastName, MobilePhone) +
        EnumerableExtensions.GetSequentalHashCode (ManufactureAccounts);
}
