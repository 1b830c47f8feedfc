using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Controls;


namespace Torrinix.Actors.Devices.Selmelix.Controls
{
/// <summary>
/// <para>Extension methods for deserializing <see cref="YFactor"/> instances from a JSON file with the specified property names.</para>
/// <para><code>YFactor ::= enum</code></para>
/// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
/// </summary>
public static class YFactorJsonSerializer
{
    /// <summary>
    /// <para>Deserializes an instance of type <see cref="YFactor"/> from a <see cref="JsonElement"/> instance.</para>
    /// <para><code>YFactor ::= enum[parent]/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the instance from.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static YFactor GetYFactor(this JsonElement element) =>
            element.GetEnum<YFactor>();

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="YFactor"/> from a property of a <see cref="JsonProperty"/> instance.</para>
    /// <para><code>YFactor ::= enum[parent]/{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the property value from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static YFactor GetYFactor(this JsonElement element, string propertyName) =>
            element.GetEnum<YFactor>(propertyName);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="YFactor"/> from a property of a <see cref="JsonProperty"/> instance if present.</para>
    /// <para><code>YFactor ::= enum[parent]/{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the property value from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static YFactor? TryGetYFactor(this JsonElement element, string propertyName) =>
            element.TryGetEnum<YFactor>(propertyName);

    /// <summary>
    /// <para>Deserializes an array of <see cref="YFactor"/> instances from a <see cref="JsonElement"/> instance.</para>
    /// <para><code>YFactor ::= enum[parent]/*/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the array from.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<YFactor> GetYFactorArray(this JsonElement element) =>
            element.GetEnumArray<YFactor>();

    /// <summary>
    /// <para>Deserializes an array of <see cref="YFactor"/> instances from a property of a <see cref="JsonProperty"/> instance.</para>
    /// <para><code>YFactor ::= enum[parent]/*[{propertyName}]/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<YFactor> GetYFactorArray(this JsonElement element, string propertyName) =>
            element.GetEnumArray<YFactor>(propertyName);

    /// <summary>
    /// <para>Deserializes an array of <see cref="YFactor"/> instances from a property of a <see cref="JsonProperty"/> instance if present.</para>
    /// <para><code>YFactor ::= enum[parent]/*[{propertyName}]/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<YFactor>? TryGetYFactorArray(this JsonElement element, string propertyName) =>
            element.TryGetEnumArray<YFactor>(propertyName);

}

/// <summary>
/// <para>Extension methods for deserializing <see cref="YFactor"/> instances from an XML file rooted with specific <see cref="XmlElement"/> instances or with specific property names from a parent <see cref="XmlElement"/>.</para>
/// <para><code>YFactor ::= enum</code></para>
/// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
/// </summary>
public static class YFactorXmlSerializer
{
    /// <summary>
    /// <para>Deserializes an instance of type <see cref="YFactor"/> from an <see cref="XmlElement"/> instance.</para>
    /// <para><code>YFactor ::= enum[parent]/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the instance from.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static YFactor GetYFactorFromElement(this XmlElement element) =>
            element.GetEnumFromElement<YFactor>();

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="YFactor"/> from a property of an <see cref="XmlElement"/> instance.</para>
    /// <para><code>YFactor ::= enum[parent]/{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the property value from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static YFactor GetYFactorFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetEnumFromElement<YFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="YFactor"/> from a property of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>YFactor ::= enum[parent]/{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the instance from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static YFactor? TryGetYFactorFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetEnumFromElement<YFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an array of <see cref="YFactor"/> instances from a property of an <see cref="XmlElement"/> instance.</para>
    /// <para><code>YFactor ::= enum[parent]/*[{propertyName}]/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<YFactor> GetYFactorArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetEnumArrayFromElement<YFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an array of <see cref="YFactor"/> instances from a property of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>YFactor ::= enum[parent]/*[{propertyName}]/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<YFactor>? TryGetYFactorArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetEnumArrayFromElement<YFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="YFactor"/> from an attribute of an <see cref="XmlElement"/> instance.</para>
    /// <para><code>YFactor ::= enum[parent]/@{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the attribute value from.</param>
    /// <param name="propertyName">Is the name of the XML attribute to deserialize, which defaults to the name of the property without any "_<em>namespace</em>" suffix.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static YFactor GetYFactorFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetEnumFromAttribute<YFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="YFactor"/> from an attribute of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>YFactor ::= enum[parent]/@{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the attribute value from.</param>
    /// <param name="propertyName">Is the name of the XML attribute to deserialize, which defaults to the name of the property without any "_<em>namespace</em>" suffix.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static YFactor? TryGetYFactorFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetEnumFromAttribute<YFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an array of <see cref="YFactor"/> instances from an attribute of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>YFactor ::= enum[parent]/@{propertyName}/list()/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the attribute value from.</param>
    /// <param name="propertyName">Is the name of the XML attribute to deserialize, which defaults to the name of the property without any "_<em>namespace</em>" suffix.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<YFactor> GetYFactorArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetEnumArrayFromAttribute<YFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an array of <see cref="YFactor"/> instances from an attribute of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>YFactor ::= enum[parent]/@{propertyName}/list()/string()</code></para>
    /// <para><a href="Controls.IParameter.YFactor.html"><see cref="YFactor"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the attribute value from.</param>
    /// <param name="propertyName">Is the name of the XML attribute to deserialize, which defaults to the name of the property without any "_<em>namespace</em>" suffix.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<YFactor>? TryGetYFactorArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetEnumArrayFromAttribute<YFactor>(propertyName, defaultPrefix ?? "ns", nsmgr);

}

}
