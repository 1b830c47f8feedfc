using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;





namespace Torrinix.Actors.Devices.Selmelix.Controls
{

/// <summary>
/// <para>Extension methods for deserializing <see cref="RestrictionType"/> instances from an XML file rooted with specific <see cref="XmlElement"/> instances or with specific property names from a parent <see cref="XmlElement"/>.</para>
/// <para><code>RestrictionType ::= enum</code></para>
/// <para><a href="Controls.IParameter.RestrictionType.html"><see cref="RestrictionType"/></a></para>
/// </summary>
public static class RestrictionTypeXmlSerializer
{
    /// <summary>
    /// <para>Deserializes an instance of type <see cref="RestrictionType"/> from an <see cref="XmlElement"/> instance.</para>
    /// <para><code>RestrictionType ::= enum[parent]/string()</code></para>
    /// <para><a href="Controls.IParameter.RestrictionType.html"><see cref="RestrictionType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the instance from.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RestrictionType GetRestrictionTypeFromElement(this XmlElement element) =>
            element.GetStringEnumFromElement<RestrictionType>();

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="RestrictionType"/> from a property of an <see cref="XmlElement"/> instance.</para>
    /// <para><code>RestrictionType ::= enum[parent]/{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.RestrictionType.html"><see cref="RestrictionType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the property value from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RestrictionType GetRestrictionTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetStringEnumFromElement<RestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="RestrictionType"/> from a property of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>RestrictionType ::= enum[parent]/{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.RestrictionType.html"><see cref="RestrictionType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the instance from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RestrictionType? TryGetRestrictionTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetStringEnumFromElement<RestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an array of <see cref="RestrictionType"/> instances from a property of an <see cref="XmlElement"/> instance.</para>
    /// <para><code>RestrictionType ::= enum[parent]/*[{propertyName}]/string()</code></para>
    /// <para><a href="Controls.IParameter.RestrictionType.html"><see cref="RestrictionType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RestrictionType> GetRestrictionTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetStringEnumArrayFromElement<RestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an array of <see cref="RestrictionType"/> instances from a property of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>RestrictionType ::= enum[parent]/*[{propertyName}]/string()</code></para>
    /// <para><a href="Controls.IParameter.RestrictionType.html"><see cref="RestrictionType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RestrictionType>? TryGetRestrictionTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetStringEnumArrayFromElement<RestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="RestrictionType"/> from an attribute of an <see cref="XmlElement"/> instance.</para>
    /// <para><code>RestrictionType ::= enum[parent]/@{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.RestrictionType.html"><see cref="RestrictionType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the attribute value from.</param>
    /// <param name="propertyName">Is the name of the XML attribute to deserialize, which defaults to the name of the property without any "_<em>namespace</em>" suffix.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RestrictionType GetRestrictionTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetStringEnumFromAttribute<RestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="RestrictionType"/> from an attribute of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>RestrictionType ::= enum[parent]/@{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.RestrictionType.html"><see cref="RestrictionType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the attribute value from.</param>
    /// <param name="propertyName">Is the name of the XML attribute to deserialize, which defaults to the name of the property without any "_<em>namespace</em>" suffix.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RestrictionType? TryGetRestrictionTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetStringEnumFromAttribute<RestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an array of <see cref="RestrictionType"/> instances from an attribute of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>RestrictionType ::= enum[parent]/@{propertyName}/list()/string()</code></para>
    /// <para><a href="Controls.IParameter.RestrictionType.html"><see cref="RestrictionType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the attribute value from.</param>
    /// <param name="propertyName">Is the name of the XML attribute to deserialize, which defaults to the name of the property without any "_<em>namespace</em>" suffix.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RestrictionType> GetRestrictionTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.GetStringEnumArrayFromAttribute<RestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// <para>Deserializes an array of <see cref="RestrictionType"/> instances from an attribute of an <see cref="XmlElement"/> instance if present.</para>
    /// <para><code>RestrictionType ::= enum[parent]/@{propertyName}/list()/string()</code></para>
    /// <para><a href="Controls.IParameter.RestrictionType.html"><see cref="RestrictionType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="XmlElement"/> instance to read the attribute value from.</param>
    /// <param name="propertyName">Is the name of the XML attribute to deserialize, which defaults to the name of the property without any "_<em>namespace</em>" suffix.</param>
    /// <param name="defaultPrefix">Is the default XML namespace prefix, or <see langword="null" /> to use the default "ns".</param>
    /// <param name="nsmgr">Is the configured <see cref="XmlNamespaceManager"/> instance.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RestrictionType>? TryGetRestrictionTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
            element.TryGetStringEnumArrayFromAttribute<RestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr);

}

}
