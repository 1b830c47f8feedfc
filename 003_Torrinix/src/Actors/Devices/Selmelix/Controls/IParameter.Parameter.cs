#pragma warning disable CS8618

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Controls
{
/// <summary>
/// <para>Provide a name/value pair to describe a device parameter.</para>
/// <para><code>Parameter ::= element[namespace] {
///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
///  value ::= &lt;b&gt;element/string()&lt;/b&gt;&lt;br /&gt;
///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;&lt;br /&gt;
///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
/// }</code></para>
/// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Parameter")]
public sealed record Parameter : IParameter, IGraphSerializable, IXmlSerialize, IJsonSerialize
{

    /// <summary>
    /// <para>Is the name of the parameter.</para>
    /// <para><code>name ::= &lt;b&gt;element/string()&lt;/b&gt;</code></para>
    /// </summary>
    [XmlElement("name")]
    [JsonPropertyName("name")]
    public string Name { get; init; }

    /// <summary>
    /// <para>Is the type of the parameter.</para>
    /// <para><code>type ::= &lt;b&gt;element/string()&lt;/b&gt;</code></para>
    /// </summary>
    [XmlElement("type")]
    [JsonPropertyName("type")]
    public string Type { get; init; }

    /// <summary>
    /// <para>Is the unit of the parameter.</para>
    /// <para><code>unit ::= &lt;i&gt;element?/string()&lt;/i&gt;</code></para>
    /// </summary>
    [XmlElement("unit")]
    [JsonPropertyName("unit")]
    public string? Unit { get; init; }

    /// <summary>
    /// <para>Is the value of the parameter.</para>
    /// <para><code>value ::= &lt;b&gt;element/string()&lt;/b&gt;</code></para>
    /// </summary>
    [XmlElement("value")]
    [JsonPropertyName("value")]
    public string Value { get; init; }

    /// <summary>
    /// <para>Creates a new instance of the <see cref="Parameter"/> class.</para>
    /// </summary>
    /// <param name="name">Is the name of the parameter <em>(see <see cref="Name"/>)</em>.</param>
    /// <param name="type">Is the type of the parameter <em>(see <see cref="Type"/>)</em>.</param>
    /// <param name="unit">Is the unit of the parameter <em>(see <see cref="Unit"/>)</em>.</param>
    /// <param name="value">Is the value of the parameter <em>(see <see cref="Value"/>)</em>.</param>
    public Parameter(string name, string type, string value, string? unit = null)
    {
        // Unit is the last constructor parameter, with a null default, while the property is
        // declared before Value. Positional callers pass name, type, value and then unit.
        Name = name;
        Type = type;
        Unit = unit;
        Value = value;
    }

    /// <summary>
    /// <para>Creates a new instance of the <see cref="Parameter"/> class.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="json">Is the <see cref="JsonElement"/> to read the <see cref="Parameter"/> from.</param>
    internal Parameter(JsonElement json)
    {
        // This internal constructor backs ParameterJsonSerializer.GetParameter, so every JSON read
        // of a Parameter passes through these four lookups.
        Name = json.GetString("name");
        Type = json.GetString("type");
        // Unit is read with TryGetString, so a missing "unit" property gives null instead of
        // failing. Name, type and value go through GetString, which treats them as required.
        Unit = json.TryGetString("unit");
        Value = json.GetString("value");
    }

    /// <summary>
    /// <para>Creates a new instance of the <see cref="Parameter"/> class.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="xmlElement">Is the <see cref="XmlElement"/> to read the <see cref="Parameter"/> from.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the <see cref="XmlNamespaceManager"/> to use when resolving namespaces and prefixes.</param>
    internal Parameter(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // defaultPrefix and nsmgr are passed on unchanged. The public ParameterXmlSerializer
        // methods swap a null prefix for "ns" and a null manager for one that maps "ns" to the
        // 2030.5 namespace before they reach this constructor.
        Name = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
        Type = xmlElement.GetStringFromElement("type", defaultPrefix, nsmgr);
        // Unit is read with the TryGet form, so a missing unit element gives null. The other three
        // reads treat their elements as required.
        Unit = xmlElement.TryGetStringFromElement("unit", defaultPrefix, nsmgr);
        Value = xmlElement.GetStringFromElement("value", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// <para>Serializes the <see cref="Parameter"/> as a JSON text sequence.</para>
    /// <para><code>Parameter ::= {
    ///  &#34;name&#34; ":" DOUBLE_QUOTE &lt;i&gt;string&lt;/i&gt; DOUBLE_QUOTE &lt;b&gt;required&lt;/b&gt;
    ///  &#34;type&#34; ":" DOUBLE_QUOTE &lt;i&gt;string&lt;/i&gt; DOUBLE_QUOTE &lt;b&gt;required&lt;/b&gt;&lt;br /&gt;
    ///  &#34;unit&#34; ":" DOUBLE_QUOTE &lt;i&gt;string?&lt;/i&gt; DOUBLE_QUOTE &lt;i&gt;optional&lt;/i&gt;&lt;br /&gt;
    ///  &#34;value&#34; ":" DOUBLE_QUOTE &lt;i&gt;string&lt;/i&gt; DOUBLE_QUOTE &lt;b&gt;required&lt;/b&gt;
    /// }</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="writer">Is the <see cref="Utf8JsonWriter"/> to write the JSON content to.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        // This writes only the properties, with no WriteStartObject or WriteEndObject. The caller
        // must open and close the JSON object around this call.
        writer.WriteString("name", Name);
        writer.WriteString("type", Type);
        // Unit is the only optional field, so it is the only one written through the Safe variant.
        // Name, type and value are always written as plain strings.
        writer.SafeWriteString("unit", Unit);
        writer.WriteString("value", Value);
    }

    /// <summary>
    /// <para>Writes the <see cref="Parameter"/> as an XML text sequence without a root element, with an optional default namespace.</para>
    /// <para><code>Parameter ::= element: {
    ///  attribute &lt;i&gt;xmlns&lt;/i&gt; ::= &#34;urn:ieee:std:2030.5:ns&#34;
    /// } {
    ///  element &lt;b&gt;name&lt;/b&gt; &lt;code&gt;string()&lt;/code&gt;
    ///  element &lt;b&gt;type&lt;/b&gt; &lt;code&gt;string()&lt;/code&gt;&lt;br /&gt;
    ///  element &lt;b&gt;unit&lt;/b&gt; &lt;code&gt;string()?&lt;/code&gt;&lt;br /&gt;
    ///  element &lt;b&gt;value&lt;/b&gt; &lt;code&gt;string()&lt;/code&gt;
    /// }</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="writer">Is the <see cref="XmlWriter"/> to write the XML content to.</param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The prefix is null and the namespace is the IEEE 2030.5 URI, so the writer chooses the
        // prefix and declares the namespace if it is not already in scope. The element name is
        // fixed as "Parameter", whatever name the caller expects for the enclosing property.
        await writer.WriteStartElementAsync(null, "Parameter", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child content, because an XmlWriter does not
        // accept attributes once element content has started. Swapping this call with the next one
        // would break as soon as attributes are added.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// <para>Writes the <see cref="Parameter"/> as an XML text sequence.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  @xmlns ::= &#34;urn:ieee:std:2030.5:ns&#34;
    /// }</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="writer">Is the <see cref="XmlWriter"/> to write the XML content to.</param>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // Parameter has no XML attributes, so this returns an already completed ValueTask.
        // ToXmlAsync still calls it so that the attribute step stays in place ahead of the child
        // elements.
        return new ValueTask();
    }

    /// <summary>
    /// <para>Writes the <see cref="Parameter"/> as an XML text sequence.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element&lt;/b&gt;/string()&lt;br /&gt;
    ///  type ::= &lt;b&gt;element&lt;/b&gt;/string()&lt;br /&gt;
    ///  unit ::= &lt;i&gt;element&lt;/i&gt;/string()&lt;br /&gt;
    ///  value ::= &lt;b&gt;element&lt;/b&gt;/string()
    /// }</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="writer">Is the <see cref="XmlWriter"/> to write the XML content to.</param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // These children are written in the order name, type, unit, value. That order matches the
        // XML constructor and ToJson, not the order listed in the class summary.
        await writer.WriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("type", null, null, Type).ConfigureAwait(false);
        // Unit is nullable, so it goes through the Safe variant. The three required fields are
        // written unconditionally.
        await writer.SafeWriteStringToElementAsync("unit", null, null, Unit).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("value", null, null, Value).ConfigureAwait(false);
    }
}

/// <summary>
/// <para>Extension methods for deserializing <see cref="Parameter"/> instances from a JSON file with the specified property names.</para>
/// <para><code>Parameter ::= element[namespace] {
///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
/// }</code></para>
/// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
/// </summary>
public static class ParameterJsonSerializer
{
    /// <summary>
    /// <para>Deserializes an instance of type <see cref="Parameter"/> from a <see cref="JsonElement"/> instance.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the instance from.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Parameter GetParameter(this JsonElement element) =>
            new Parameter(element);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="Parameter"/> from a property of a <see cref="JsonProperty"/> instance.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }&lt;br /&gt;
    /// [parent]/value({propertyName})</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the property value from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Parameter GetParameter(this JsonElement element, string propertyName) =>
            element.GetObject<Parameter>(propertyName, GetParameter);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="Parameter"/> from a property of a <see cref="JsonProperty"/> instance if present.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }&lt;br /&gt;
    /// [parent]/value({propertyName})/native()</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the property value from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Parameter? TryGetParameter(this JsonElement element, string propertyName) =>
            element.TryGetObject<Parameter>(propertyName, GetParameter);

    /// <summary>
    /// <para>Deserializes an array of <see cref="Parameter"/> instances from a <see cref="JsonElement"/> instance.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }&lt;br /&gt;
    /// [parent]/value({*})/native()</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the array from.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Parameter> GetParameterArray(this JsonElement element) =>
            element.GetObjectArray<Parameter>(GetParameter);

    /// <summary>
    /// <para>Deserializes an array of <see cref="Parameter"/> instances from a property of a <see cref="JsonProperty"/> instance.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }&lt;br /&gt;
    /// [parent]/value({propertyName})/native()</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Parameter> GetParameterArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray<Parameter>(propertyName, GetParameter);

    /// <summary>
    /// <para>Deserializes an array of <see cref="Parameter"/> instances from a property of a <see cref="JsonProperty"/> instance if present.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }&lt;br /&gt;
    /// [parent]/value({propertyName})/native()</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Parameter>? TryGetParameterArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray<Parameter>(propertyName, GetParameter);

}

/// <summary>
/// <para>Extension methods for deserializing <see cref="Parameter"/> instances from an XML file rooted with specific <see cref="XmlElement"/> instances or with specific property names from a parent <see cref="XmlElement"/>.</para>
/// <para><code>Parameter ::= element[namespace] {
///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
/// }</code></para>
/// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
/// </summary>
public static class ParameterXmlSerializer
{
    /// <summary>
    /// <para>Deserializes an instance of type <see cref="Parameter"/> from an <see cref="XmlElement"/> instance.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }&lt;br /&gt;
    /// [parent]/element[namespace]{local-name(.) ne 'Parameter'}?</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="xmlElement">Is the <see cref="XmlElement"/> instance to read the instance from.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance, or <see langword="null" /> to use the default configuration with the "<a href="https://csipsimple.ieee.org/ns"><see langword="&quot;ns&quot;">urn:ieee:std:2030.5:ns</see></a>" XML namespace mapped to the default "<see langword="ns">ns</see>" prefix.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Parameter GetParameterFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            new Parameter(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="Parameter"/> from a property of an <see cref="XmlElement"/> instance.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }&lt;br /&gt;
    /// [parent]/element[namespace]{local-name(.) eq '{propertyName}'}</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="xmlElement">Is the <see cref="XmlElement"/> instance to read the property value from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance, or <see langword="null" /> to use the default configuration with the "<a href="https://csipsimple.ieee.org/ns"><see langword="&quot;ns&quot;">urn:ieee:std:2030.5:ns</see></a>" XML namespace mapped to the default "<see langword="ns">ns</see>" prefix.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Parameter GetParameterFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.GetObjectFromElement<Parameter>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetParameterFromElement);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="Parameter"/> from a property of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }&lt;br /&gt;
    /// [parent]/element[namespace]{local-name(.) eq '{propertyName}'}?</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="xmlElement">Is the <see cref="XmlElement"/> instance to read the instance from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance, or <see langword="null" /> to use the default configuration with the "<a href="https://csipsimple.ieee.org/ns"><see langword="&quot;ns&quot;">urn:ieee:std:2030.5:ns</see></a>" XML namespace mapped to the default "<see langword="ns">ns</see>" prefix.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Parameter TryGetParameterFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.TryGetObjectFromElement<Parameter>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetParameterFromElement);

    /// <summary>
    /// <para>Deserializes an array of <see cref="Parameter"/> instances from a property of an <see cref="XmlElement"/> instance.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }&lt;br /&gt;
    /// [parent]/element[namespace]/*{local-name(.) eq '{propertyName}'}</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="xmlElement">Is the <see cref="XmlElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance, or <see langword="null" /> to use the default configuration with the "<a href="https://csipsimple.ieee.org/ns"><see langword="&quot;ns&quot;">urn:ieee:std:2030.5:ns</see></a>" XML namespace mapped to the default "<see langword="ns">ns</see>" prefix.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Parameter> GetParameterArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.GetObjectArrayFromElement<Parameter>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetParameterFromElement);

    /// <summary>
    /// <para>Deserializes an array of <see cref="Parameter"/> instances from a property of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>Parameter ::= element[namespace] {
    ///  name ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  type ::= &lt;b&gt;element/string()&lt;/b&gt;
    ///  unit ::= &lt;i&gt;element?/string()&lt;/i&gt;
    ///  value ::= &lt;b&gt;element/string()&lt;/b&gt;
    /// }&lt;br /&gt;
    /// [parent]/element[namespace]/*{local-name(.) eq '{propertyName}'}</code></para>
    /// <para><a href="IParameter.Parameter.html"><see cref="Parameter"/></a></para>
    /// </summary>
    /// <param name="xmlElement">Is the <see cref="XmlElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance, or <see langword="null" /> to use the default configuration with the "<a href="https://csipsimple.ieee.org/ns"><see langword="&quot;ns&quot;">urn:ieee:std:2030.5:ns</see></a>" XML namespace mapped to the default "<see langword="ns">ns</see>" prefix.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Parameter>? TryGetParameterArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.TryGetObjectArrayFromElement<Parameter>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetParameterFromElement);

}
}
