/*
 * ManufactureAccounts is a record of an account's name, number, primary flag and a list of
 * installation addresses, in the urn:ieee:std:2030.5:ns namespace. It is read from JSON or XML
 * through its internal constructors and written back through ToJson or ToXmlAsync under the same
 * names. Equals and GetHashCode are written by hand so that the address list is compared with a
 * sequence helper instead of the record's default member comparison. These two methods must change
 * together with the property set.
 */
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CustomerService;

[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ManufactureAccounts")]
public sealed record ManufactureAccounts : IManufactureAccounts, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    [JsonPropertyName("accountName")]
    [XmlElement("accountName")]
    public string? AccountName { get; init; }
    [JsonPropertyName("accountNumber")]
    [XmlElement("accountNumber")]
    public string? AccountNumber { get; init; }
    /// <summary>
    /// Address of an installation location (IEEE 2030.5 Responses Supported).
    /// </summary>
    [JsonPropertyName("installationAddressList")]
    [XmlElement("installationAddressList")]
    public IReadOnlyList<IInstallationAddress>? InstallationAddress { get; init; }
    [JsonPropertyName("isPrimary")]
    [XmlElement("isPrimary")]
    public bool? IsPrimary { get; init; }

    /// <summary>
    /// All arguments are optional; passing nothing leaves every property null.
    /// </summary>
    public ManufactureAccounts(string? accountName = default,
        string? accountNumber = default,
        IEnumerable<IInstallationAddress>? installationAddress = default,
        bool? isPrimary = default)
    {
        AccountName = accountName;
        AccountNumber = accountNumber;
        // The caller's sequence is copied into an ImmutableArray, so later changes to that
        // sequence do not reach this record; a null sequence stays null.
        InstallationAddress = installationAddress?.ToImmutableArray();
        IsPrimary = isPrimary;
    }

    /// <summary>
    /// Reads each property under the name that ToJson writes; the address list is read through the
    /// InstallationAddress array helper.
    /// </summary>
    internal ManufactureAccounts(JsonElement json)
    {
        AccountName = json.TryGetString("accountName");
        AccountNumber = json.TryGetString("accountNumber");
        InstallationAddress = json.TryGetInstallationAddressArray("installationAddressList");
        IsPrimary = json.TryGetBoolean("isPrimary");
    }

    /// <summary>
    /// Reads the three scalar children with the given prefix and manager, and the address list
    /// through the InstallationAddress array helper.
    /// </summary>
    internal ManufactureAccounts(XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
    {
        AccountName = xmlElement.TryGetStringFromElement("accountName", defaultPrefix, nsmgr);
        AccountNumber = xmlElement.TryGetStringFromElement("accountNumber", defaultPrefix, nsmgr);
        InstallationAddress = xmlElement.TryGetInstallationAddressArrayFromElement("installationAddressList", "", nsmgr);
        IsPrimary = xmlElement.TryGetBooleanFromElement("isPrimary", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes properties only and no enclosing object; the address list is written as an array of
    /// objects under installationAddressList.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("accountName", AccountName);
        writer.SafeWriteString("accountNumber", AccountNumber);
        writer.SafeWriteObjectArray("installationAddressList", InstallationAddress);
        writer.SafeWriteBoolean("isPrimary", IsPrimary);
    }

    /// <summary>
    /// Wraps the children in a ManufactureAccounts element; attributes go before children as
    /// XmlWriter requires.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ManufactureAccounts", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// This type has no XML attributes, so nothing is written.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }
    /// <summary>
    /// Null prefix and namespace let each child take the namespace of the enclosing element opened
    /// by ToXmlAsync.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("accountName", default, default, AccountName).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("accountNumber", default, default, AccountNumber).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("installationAddressList", default, default, InstallationAddress).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("isPrimary", default, default, IsPrimary).ConfigureAwait(false);
    }

    /// <summary>
    /// Replaces the record's built-in equality, which would compare the address list by reference
    /// instead of through AreSequenceEqual.
    /// </summary>
    public bool Equals(ManufactureAccounts? other)
    {
        if (other is null)
            return false;
        // The scalars are packed into one value tuple and compared with
        // StructuralEqualityComparer, and the address list goes through AreSequenceEqual. For
        // example, the accounts ("A", "1", true, list) and ("A", "1", false, list) differ at the
        // flag, so the list is never compared.
        return ((IStructuralEquatable)(0, AccountName, AccountNumber, IsPrimary)).Equals((0, other.AccountName, other.AccountNumber, other.IsPrimary), StructuralComparisons.StructuralEqualityComparer)
            && InstallationAddress.AreSequenceEqual(other.InstallationAddress, null);
    }

    /// <summary>
    /// Must stay in step with Equals: any property added to the comparison there has to be added
    /// here too, or equal records could hash differently.
    /// </summary>
    public override int GetHashCode()
    {
        return ((IStructuralEquatable)(0, AccountName, AccountNumber, IsPrimary)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
            + InstallationAddress.GetSequentalHashCode();
    }
}
