/*
 * Describes a virtual actor by name, description, hash tags and a removal flag with a date, as an
 * immutable record that can be read from and written to JSON and XML. Data comes in through the
 * public constructor, which copies the tags into an immutable array, or through internal
 * constructors over a JsonElement or XmlElement. It goes out through ToJson or ToXmlAsync, which
 * use the same five keys. Equals and GetHashCode compare the tag list by its contents, and the
 * writing methods are virtual so that derived records can extend the output.
 */
namespace Torrinix.Actors;

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

/// <summary>
/// The record is not sealed, so the language requires the custom Equals below to be virtual.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="VirtualActorDefinition")]
public record VirtualActorDefinition : IVirtualActorDefinition, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<VirtualActorDefinition>
{
    private readonly string description;

    /// <summary>
    /// This is null when the public constructor gets no tags, and Equals and GetHashCode handle it
    /// through AreSequenceEqual and GetSequentalHashCode.
    /// </summary>
    private readonly IReadOnlyList<string> hashTags;

    /// <summary>
    /// This is kept apart from removedDate, and nothing here requires a date when the flag is true,
    /// or the other way round.
    /// </summary>
    private readonly bool? isRemoved;

    private readonly string name;

    private readonly DateTimeOffset? removedDate;

    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("description")]
    [System.Xml.Serialization.XmlElementAttribute("description")]
    public string Description
    {
        get
        {
            return description;
        }
        init
        {
            description = value;
        }
    }

    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("hashTags")]
    [System.Xml.Serialization.XmlElementAttribute("hashTags")]
    public IReadOnlyList<string> HashTags
    {
        get
        {
            return hashTags;
        }
        init
        {
            hashTags = value;
        }
    }

    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("isRemoved")]
    [System.Xml.Serialization.XmlElementAttribute("isRemoved")]
    public bool? IsRemoved
    {
        get
        {
            return isRemoved;
        }
        init
        {
            isRemoved = value;
        }
    }

    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("name")]
    [System.Xml.Serialization.XmlElementAttribute("name")]
    public string Name
    {
        get
        {
            return name;
        }
        init
        {
            name = value;
        }
    }

    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("removedDate")]
    [System.Xml.Serialization.XmlElementAttribute("removedDate")]
    public DateTimeOffset? RemovedDate
    {
        get
        {
            return removedDate;
        }
        init
        {
            removedDate = value;
        }
    }

    /// <summary>
    /// name is the only parameter without a default. The tags are copied with ToImmutableArray, so
    /// adding a third item to a two-tag List after the call leaves HashTags at two; a null argument
    /// stays null.
    /// </summary>
    public VirtualActorDefinition(string name, string description = null, IEnumerable<string> hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null)
    {
        this.Description = description;
        this.HashTags = hashTags?.ToImmutableArray();
        this.IsRemoved = isRemoved;
        this.Name = name;
        this.RemovedDate = removedDate;
    }

    /// <summary>
    /// name is read with GetString, while every other key uses a Try variant.
    /// </summary>
    internal VirtualActorDefinition(global::System.Text.Json.JsonElement json)
    {
        this.Description = json.TryGetString("description");
        this.HashTags = json.TryGetStringArray("hashTags");
        this.IsRemoved = json.TryGetBoolean("isRemoved");
        this.Name = json.GetString("name");
        this.RemovedDate = json.TryGetDateTimeOffset("removedDate");
    }

    /// <summary>
    /// Writes the five pairs into an object that the caller has already opened. Name goes through
    /// WriteString directly rather than a Safe helper, which matches the non-Try read of name.
    /// </summary>
    public virtual void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
        writer.SafeWriteString("description", Description);
        writer.SafeWriteStringArray("hashTags", HashTags);
        writer.SafeWriteBoolean("isRemoved", IsRemoved);
        writer.WriteString("name", Name);
        writer.SafeWriteDateTimeOffset("removedDate", RemovedDate);
    }

    /// <summary>
    /// This mirrors the JSON constructor: GetStringFromElement for name and Try variants for the
    /// rest, all using the prefix and namespace manager the caller supplies.
    /// </summary>
    internal VirtualActorDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.Description = xmlElement.TryGetStringFromElement("description", defaultPrefix, nsmgr);
        this.HashTags = xmlElement.TryGetStringArrayFromElement("hashTags", defaultPrefix, nsmgr);
        this.IsRemoved = xmlElement.TryGetBooleanFromElement("isRemoved", defaultPrefix, nsmgr);
        this.Name = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
        this.RemovedDate = xmlElement.TryGetDateTimeOffsetFromElement("removedDate", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Attributes are written before child elements because XmlWriter accepts attributes only
    /// before element content; the method is virtual so a derived record can change this wrapping.
    /// </summary>
    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
		await writer.WriteStartElementAsync(null, "VirtualActorDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Child elements are written in alphabetical key order, with name going through
    /// WriteStringToElementAsync rather than a Safe variant.
    /// </summary>
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await AsyncXmlElementExtensions.SafeWriteStringToElementAsync(writer, "description", null, null, this.Description).ConfigureAwait(false);
        await AsyncXmlElementExtensions.SafeWriteStringArrayToElementAsync(writer, "hashTags", null, null, this.HashTags).ConfigureAwait(false);
        await AsyncXmlElementExtensions.SafeWriteBooleanToElementAsync(writer, "isRemoved", null, null, this.IsRemoved).ConfigureAwait(false);
        await AsyncXmlElementExtensions.WriteStringToElementAsync(writer, "name", null, null, this.Name).ConfigureAwait(false);
        await AsyncXmlElementExtensions.SafeWriteDateTimeOffsetToElementAsync(writer, "removedDate", null, null, this.RemovedDate).ConfigureAwait(false);
    }

    /// <summary>
    /// Compares the four scalar values as one tuple and the tags by sequence, because default
    /// record equality would compare the list instances. For example, two definitions built from
    /// separate arrays that hold the same tags compare equal here.
    /// </summary>
    public virtual bool Equals(VirtualActorDefinition other)
    {
        return other is not null &&
            (Description, IsRemoved, Name, RemovedDate) == (other.Description, other.IsRemoved, other.Name, other.RemovedDate) &&
            (HashTags).AreSequenceEqual(other.HashTags);
    }

    /// <summary>
    /// Adds the tuple hash to the sequence hash, which wraps on overflow in C#'s default unchecked
    /// context. It uses the same five values that Equals compares.
    /// </summary>
    public override int GetHashCode()
    {
        return ((Description, IsRemoved, Name, RemovedDate)).GetHashCode() + (HashTags).GetSequentalHashCode();
    }
}

/// <summary>
/// Each method passes GetVirtualActorDefinition(JsonElement) as the converter to a shared helper.
/// The Try methods go through TryGetObject or TryGetObjectArray, and the others through GetObject
/// or GetObjectArray.
/// </summary>
public static class VirtualActorDefinitionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActorDefinition GetVirtualActorDefinition(this JsonElement element)
    {
        return new VirtualActorDefinition(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActorDefinition GetVirtualActorDefinition(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetVirtualActorDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActorDefinition TryGetVirtualActorDefinition(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetVirtualActorDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActorDefinition> GetVirtualActorDefinitionArray(this JsonElement element)
    {
        return element.GetObjectArray(GetVirtualActorDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActorDefinition> GetVirtualActorDefinitionArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetVirtualActorDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActorDefinition> TryGetVirtualActorDefinitionArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetVirtualActorDefinition);
    }
}
