/*
 * Holds the three required text values of an asset-activation request (location, state, serial
 * number) as an immutable record, and converts it to and from JSON and XML. The JsonElement and
 * XmlElement constructors read the same member names that ToJson and WriteXmlElementsAsync write,
 * so output from one format reads back through the matching constructor. Equality, hashing and
 * ToString are written out by hand over the three backing fields, and a static class adds
 * JsonElement extension readers.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using Torrinix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CustomerService
{

[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="ActivateAsset", AnonymousType=false)]
public sealed record ActivateAsset : IActivateAsset
{
    private readonly string assetLocation;

    private readonly string assetState;

    private readonly string serialNumber;
    /// <summary>
    /// Private and non-virtual, as a sealed record requires; Equals compares it and GetHashCode
    /// seeds from it.
    /// </summary>
    private Type EqualityContract => typeof(ActivateAsset);
    /// <summary>
    /// Stores each argument unchanged through the init accessors; nothing is checked, so null
    /// reaches the fields even though each property is documented as required.
    /// </summary>
    public ActivateAsset
    (
        global::System.String assetLocation,
        global::System.String assetState,
        global::System.String serialNumber)
    {
        AssetLocation = assetLocation;
        AssetState = assetState;
        SerialNumber = serialNumber;
    }    
    
    /// <summary>
    /// Uses GetString rather than the TryGet forms the response type uses, which fits all three
    /// members being required. ToJson writes "assetState.Value" as a single property name
    /// containing a dot, and this reader asks for that same string, so the two must change
    /// together.
    /// </summary>
    internal ActivateAsset(JsonElement json)
    {
        AssetLocation = json.GetString("assetLocation");
        AssetState = json.GetString("assetState.Value");
        SerialNumber = json.GetString("serialNumber");
    }
    
    internal ActivateAsset(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        AssetLocation = xmlElement.GetStringFromElement("assetLocation", defaultPrefix, nsmgr);
        AssetState = xmlElement.GetStringFromElement("assetState.Value", defaultPrefix, nsmgr);
        SerialNumber = xmlElement.GetStringFromElement("serialNumber", defaultPrefix, nsmgr);
    }    
    /// <summary>
    /// Writes only the three properties and no start or end object, so the caller must open and
    /// close the surrounding JSON object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("assetLocation", AssetLocation);
        writer.WriteString("assetState.Value", AssetState);
        writer.WriteString("serialNumber", SerialNumber);
    }    
    /// <summary>
    /// Opens an ActivateAsset element in the 2030.5 namespace with no prefix, runs the attribute
    /// step before any child content as XmlWriter requires, writes the child elements, then closes
    /// the element.
    /// </summary>
    public async global::System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, @"ActivateAsset", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public global::System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }    
    public async global::System.Threading.Tasks.ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("assetLocation", null, null, AssetLocation).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("assetState.Value", null, null, AssetState).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("serialNumber", null, null, SerialNumber).ConfigureAwait(false);
    }
    /// <summary>
    /// Required.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("assetLocation")]
    [global::System.Xml.Serialization.XmlElementAttribute("assetLocation")]
    public global::System.String AssetLocation
    {
        get { return assetLocation; }
        init { assetLocation = value; }
    }
    /// <summary>
    /// Required.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("assetState.Value")]
    [global::System.Xml.Serialization.XmlElementAttribute("assetState.Value")]
    public global::System.String AssetState
    {
        get { return assetState; }
        init { assetState = value; }
    }
    /// <summary>
    /// Required.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("serialNumber")]
    [global::System.Xml.Serialization.XmlElementAttribute("serialNumber")]
    public global::System.String SerialNumber
    {
        get { return serialNumber; }
        init { serialNumber = value; }
    }

    /// <summary>
    /// Follows the compiler's record format: location "A", state "B" and serial "C" give
    /// ActivateAsset { AssetLocation = A, AssetState = B, SerialNumber = C }. PrintMembers always
    /// returns true, so the space before the closing brace is always added, and a null string
    /// prints as nothing.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ActivateAsset");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }    
    private bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("AssetLocation = ");
        builder.Append(AssetLocation);
        builder.Append(", AssetState = ");
        builder.Append(AssetState);
        builder.Append(", SerialNumber = ");
        builder.Append(SerialNumber);
        return true;
    }
    /// <summary>
    /// Seeds with the type's hash, then for each field multiplies the running value by -1521134295
    /// and adds the field's hash. Overflow wraps in the default unchecked context, and a null field
    /// adds 0. It covers the same fields as Equals, so equal records hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * (-1521134295))
                + EqualityComparer<string?>.Default.GetHashCode(assetLocation)) * (-1521134295)
                + EqualityComparer<string?>.Default.GetHashCode(assetState)) * (-1521134295)
                + EqualityComparer<string?>.Default.GetHashCode(serialNumber);
    }
    /// <summary>
    /// Returns true at once for the same reference. Otherwise null is unequal, and the type plus
    /// all three strings must match by ordinal string equality.
    /// </summary>
    public bool Equals(ActivateAsset? other)
    {
        return (ReferenceEquals(this, other) || (other is not null
             && EqualityContract == other.EqualityContract
             && EqualityComparer<string?>.Default.Equals(assetLocation, other.assetLocation)
             && EqualityComparer<string?>.Default.Equals(assetState, other.assetState)
             && EqualityComparer<string?>.Default.Equals(serialNumber, other.serialNumber)));
    }
    /// <summary>
    /// Copies each field directly; C# clones a record through its copy constructor for a with
    /// expression, then applies the new init values.
    /// </summary>
    private ActivateAsset(ActivateAsset original)
    {
        assetLocation = original.assetLocation;
        assetState = original.assetState;
        serialNumber = original.serialNumber;
    }
}
/// <summary>
/// The single-argument readers convert the element itself. The propertyName forms pass
/// GetActivateAsset to the shared GetObject, TryGetObject and array helpers as the converter for
/// each item, and the Try forms return nullable results.
/// </summary>
public static class ActivateAssetJsonSerializer
{
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActivateAsset GetActivateAsset(this JsonElement element) => new ActivateAsset(element);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActivateAsset GetActivateAsset(
        this JsonElement element,
        string propertyName) => element.GetObject(propertyName, GetActivateAsset);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActivateAsset? TryGetActivateAsset(
    this JsonElement element,
        string propertyName) => element.TryGetObject(propertyName, GetActivateAsset);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAsset> GetActivateAssetArray(this JsonElement element) => element.GetObjectArray(GetActivateAsset);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAsset> GetActivateAssetArray(
        this JsonElement element,
        string propertyName) => element.GetObjectArray(propertyName, GetActivateAsset);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAsset>? TryGetActivateAssetArray(
    this JsonElement element,
        string propertyName) => element.TryGetObjectArray(propertyName, GetActivateAsset);
}
}
