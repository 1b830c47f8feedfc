/*
 * Holds one text in two cultures, English under the key en-US and French under fr-CA, as an
 * immutable record, and moves it to and from JSON and XML. Values come in through the public
 * constructor or through internal constructors over a JsonElement or XmlElement, and go out
 * through ToJson or ToXmlAsync, which use the same two keys. The two static extension classes are
 * the entry points for reading. They pass the internal constructors as converters to shared
 * helpers that handle single objects and arrays, and the XML side fills in a default prefix and
 * namespace manager first.
 */
namespace Torrinix.Actors;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

/// <summary>
/// As a sealed record with no custom Equals, two instances are equal when both strings match by
/// value, so texts read from JSON and from XML compare equal when they hold the same values.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="CultureInformation")]
public sealed record CultureInformation : ICultureInformation, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<CultureInformation>
{
    private readonly string cultureEnglish;

    private readonly string cultureFrench;

    /// <summary>
    /// The en-US key appears in both attributes and in every reader and writer below; changing it
    /// in one place but not the others breaks round-tripping.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("en-US")]
    [System.Xml.Serialization.XmlElementAttribute("en-US")]
    public string CultureEnglish
    {
        get
        {
            return cultureEnglish;
        }
        init
        {
            cultureEnglish = value;
        }
    }

    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("fr-CA")]
    [System.Xml.Serialization.XmlElementAttribute("fr-CA")]
    public string CultureFrench
    {
        get
        {
            return cultureFrench;
        }
        init
        {
            cultureFrench = value;
        }
    }

    /// <summary>
    /// Both arguments may be omitted or null and nothing is checked, so an instance can carry
    /// neither text.
    /// </summary>
    public CultureInformation(string cultureEnglish = null, string cultureFrench = null)
    {
        this.CultureEnglish = cultureEnglish;
        this.CultureFrench = cultureFrench;
    }

    /// <summary>
    /// Reads both keys with TryGetString; CultureInformationJsonSerializer hands this constructor
    /// to its helpers as the converter.
    /// </summary>
    internal CultureInformation(global::System.Text.Json.JsonElement json)
    {
        this.CultureEnglish = json.TryGetString("en-US");
        this.CultureFrench = json.TryGetString("fr-CA");
    }

    /// <summary>
    /// Writes only the two name/value pairs and no enclosing object, so the caller must start a
    /// JSON object on the writer before this and end it afterwards.
    /// </summary>
    public void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
        writer.SafeWriteString("en-US", CultureEnglish);
        writer.SafeWriteString("fr-CA", CultureFrench);
    }

    /// <summary>
    /// Reached through CultureInformationXmlSerializer, which replaces a null prefix or namespace
    /// manager with "ns" and a default manager before calling here.
    /// </summary>
    internal CultureInformation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.CultureEnglish = xmlElement.TryGetStringFromElement("en-US", defaultPrefix, nsmgr);
        this.CultureFrench = xmlElement.TryGetStringFromElement("fr-CA", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Unlike ToJson, this writes its own enclosing CultureInformation element in the
    /// urn:ieee:std:2030.5:ns namespace. Attributes come before child elements because XmlWriter
    /// accepts attributes only until element content begins.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
		await writer.WriteStartElementAsync(null, "CultureInformation", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type has no XML attributes, so this returns an already completed ValueTask.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Writes en-US before fr-CA, and this order sets the order of the child elements in the
    /// output.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await AsyncXmlElementExtensions.SafeWriteStringToElementAsync(writer, "en-US", null, null, this.CultureEnglish).ConfigureAwait(false);
        await AsyncXmlElementExtensions.SafeWriteStringToElementAsync(writer, "fr-CA", null, null, this.CultureFrench).ConfigureAwait(false);
    }
}

/// <summary>
/// Each method passes GetCultureInformation(JsonElement) as the converter to a shared helper. The
/// propertyName overloads leave finding the property, and what happens when it is missing, to
/// GetObject, TryGetObject or their array forms.
/// </summary>
public static class CultureInformationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CultureInformation GetCultureInformation(this JsonElement element)
    {
        return new CultureInformation(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CultureInformation GetCultureInformation(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetCultureInformation);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CultureInformation TryGetCultureInformation(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetCultureInformation);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CultureInformation> GetCultureInformationArray(this JsonElement element)
    {
        return element.GetObjectArray(GetCultureInformation);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CultureInformation> GetCultureInformationArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetCultureInformation);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CultureInformation> TryGetCultureInformationArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetCultureInformation);
    }
}

/// <summary>
/// Each method replaces a null prefix with "ns" and a null manager with
/// DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"). For example,
/// GetCultureInformationFromElement(element) with no further arguments passes prefix "ns" to the
/// constructor.
/// </summary>
public static class CultureInformationXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CultureInformation GetCultureInformationFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return new CultureInformation(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CultureInformation GetCultureInformationFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCultureInformationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CultureInformation TryGetCultureInformationFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCultureInformationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CultureInformation> GetCultureInformationArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCultureInformationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CultureInformation> TryGetCultureInformationArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCultureInformationFromElement);
    }
}
