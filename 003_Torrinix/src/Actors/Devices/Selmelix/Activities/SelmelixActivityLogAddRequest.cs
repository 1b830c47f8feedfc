/*
 * Converts a request carrying one optional name between a record and its JSON and XML forms. The
 * internal constructors read the name from a JsonElement or an XmlElement, and ToJson and
 * ToXmlAsync write it back under the same key, name. The two static serializer classes provide
 * extension-method entry points. Every single, nested and array overload ends in the record's JSON
 * or XML constructor. For XML, a default prefix and namespace manager are filled in when the
 * caller leaves them out.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Activities;

#region Records

/// <summary>
/// Declares the XML type under the same namespace URN and type name that ToXmlAsync writes by hand,
/// so these strings have to change together.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixActivityLogAddRequest")]
public sealed record SelmelixActivityLogAddRequest : ISelmelixActivityLogAddRequest
{
    /// <summary>
    /// Public construction path: name defaults to null, and because this is a record, two instances
    /// with equal Name compare equal.
    /// </summary>
    public SelmelixActivityLogAddRequest(string name = default)
    {
        Name = name;
    }

    /// <summary>
    /// Reads the key name, which is the same key that ToJson writes and that the JsonPropertyName
    /// attribute declares.
    /// </summary>
    internal SelmelixActivityLogAddRequest(JsonElement json)
    {
        Name = json.TryGetString("name");
    }

    /// <summary>
    /// The prefix and the manager are used together for the lookup, so the prefix must be one the
    /// manager binds to the namespace; the XML serializer class below supplies ns for both by
    /// default.
    /// </summary>
    internal SelmelixActivityLogAddRequest(System.Xml.XmlElement xmlElement, string defaultPrefix,
        XmlNamespaceManager nsmgr)
    {
        Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the name property and not the enclosing braces, so the caller must have called
    /// WriteStartObject before this and must close the object afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("name", Name);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The root element goes into the namespace URN with a null prefix, which leaves the writer
        // to decide how the namespace is declared.
        await writer.WriteStartElementAsync(null, "SelmelixActivityLogAddRequest", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes must be written before child elements, because an XmlWriter cannot add
        // attributes to an element once its content has started; for this type the attribute step
        // writes nothing.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no XML attributes, so the method returns an already completed task instead
        // of running an async state machine.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The child element name must match the key that the XML constructor reads.
        await writer.SafeWriteStringToElementAsync("name", null, null, Name)
            .ConfigureAwait(false);
    }


    /// <summary>
    /// One property backs both formats, and the names in these attributes must stay equal to the
    /// literal name used by the constructors and writers.
    /// </summary>
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string Name { get; init; }
}
#endregion

#region Serializers
/// <summary>
/// Each overload passes the single-element method as the factory, so every JSON path ends in the
/// record's internal JSON constructor.
/// </summary>
public static class SelmelixActivityLogAddRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequest GetSelmelixActivityLogAddRequest(this JsonElement element)
    {
        var retVal = new SelmelixActivityLogAddRequest(element);

        return retVal;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequest GetSelmelixActivityLogAddRequest(this JsonElement element,
        string propertyName)
    {
        // Looks up propertyName on element and passes the nested object to the factory; GetObject
        // decides what happens when the property is missing, while the next method uses
        // TryGetObject instead.
        var retVal = element.GetObject(propertyName, GetSelmelixActivityLogAddRequest);

        return retVal;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequest TryGetSelmelixActivityLogAddRequest(this JsonElement element,
        string propertyName)
    {
        var retVal = element.TryGetObject(propertyName, GetSelmelixActivityLogAddRequest);

        return retVal;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogAddRequest> GetSelmelixActivityLogAddRequestArray(
        this JsonElement element)
    {
        // Treats element itself as the array and maps each item through the factory into a
        // read-only list.
        var retVal = element.GetObjectArray(GetSelmelixActivityLogAddRequest);

        return retVal;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogAddRequest> GetSelmelixActivityLogAddRequestArray(
        this JsonElement element, string propertyName)
    {
        // Finds the array under propertyName first, then converts each item in the same way as the
        // previous overload.
        var retVal = element.GetObjectArray(propertyName, GetSelmelixActivityLogAddRequest);

        return retVal;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogAddRequest> TryGetSelmelixActivityLogAddRequestArray(
        this JsonElement element, string propertyName)
    {
        var retVal = element.TryGetObjectArray(propertyName, GetSelmelixActivityLogAddRequest);

        return retVal;
    }
}

/// <summary>
/// Each overload below replaces a null prefix with ns and a null manager with one built from the
/// element that binds ns to the URN.
/// </summary>
public static class SelmelixActivityLogAddRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequest GetSelmelixActivityLogAddRequestFromElement(
        this System.Xml.XmlElement xmlElement,
        string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // For example, called with only an element, the constructor receives prefix ns and a
        // manager mapping ns to the URN, so the name lookup is namespace-qualified; the fallback
        // manager binds ns even when a different defaultPrefix is passed.
        return new SelmelixActivityLogAddRequest(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns",
                "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequest GetSelmelixActivityLogAddRequestFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName,
        string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Locates the child named propertyName and builds the record from it through the first
        // overload, reusing the prefix and manager already resolved here.
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns",
                "urn:ieee:std:2030.5:ns"),
            GetSelmelixActivityLogAddRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequest TryGetSelmelixActivityLogAddRequestFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns",
                "urn:ieee:std:2030.5:ns"),
            GetSelmelixActivityLogAddRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogAddRequest> GetSelmelixActivityLogAddRequestArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Every matching item is turned into a record by the first overload with the same prefix
        // and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns",
                "urn:ieee:std:2030.5:ns"),
            GetSelmelixActivityLogAddRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogAddRequest> TryGetSelmelixActivityLogAddRequestArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns",
                "urn:ieee:std:2030.5:ns"),
            GetSelmelixActivityLogAddRequestFromElement);
    }
}
#endregion
