using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Controls;


namespace Torrinix.Actors.Devices.Selmelix.Controls
{
/// <summary>
/// <para>Extension methods for deserializing <see cref="CurveType"/> instances from a JSON file with the specified property names.</para>
/// <para><code>CurveType ::= enum</code></para>
/// <para><a href="Controls.IParameter.CurveType.html"><see cref="CurveType"/></a></para>
/// </summary>
public static class CurveTypeJsonSerializer
{
    /// <summary>
    /// <para>Deserializes an instance of type <see cref="CurveType"/> from a <see cref="JsonElement"/> instance.</para>
    /// <para><code>CurveType ::= enum[parent]/string()</code></para>
    /// <para><a href="Controls.IParameter.CurveType.html"><see cref="CurveType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the instance from.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CurveType GetCurveType(this JsonElement element) =>
            element.GetEnum<CurveType>();

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="CurveType"/> from a property of a <see cref="JsonProperty"/> instance.</para>
    /// <para><code>CurveType ::= enum[parent]/{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.CurveType.html"><see cref="CurveType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the property value from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CurveType GetCurveType(this JsonElement element, string propertyName) =>
            element.GetEnum<CurveType>(propertyName);

    /// <summary>
    /// <para>Deserializes an instance of type <see cref="CurveType"/> from a property of a <see cref="JsonProperty"/> instance if present.</para>
    /// <para><code>CurveType ::= enum[parent]/{propertyName}/string()</code></para>
    /// <para><a href="Controls.IParameter.CurveType.html"><see cref="CurveType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the property value from.</param>
    /// <param name="propertyName">Is the name of the property to read.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CurveType? TryGetCurveType(this JsonElement element, string propertyName) =>
            element.TryGetEnum<CurveType>(propertyName);

    /// <summary>
    /// <para>Deserializes an array of <see cref="CurveType"/> instances from a <see cref="JsonElement"/> instance.</para>
    /// <para><code>CurveType ::= enum[parent]/*/string()</code></para>
    /// <para><a href="Controls.IParameter.CurveType.html"><see cref="CurveType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the array from.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CurveType> GetCurveTypeArray(this JsonElement element) =>
            element.GetEnumArray<CurveType>();

    /// <summary>
    /// <para>Deserializes an array of <see cref="CurveType"/> instances from a property of a <see cref="JsonProperty"/> instance.</para>
    /// <para><code>CurveType ::= enum[parent]/*[{propertyName}]/string()</code></para>
    /// <para><a href="Controls.IParameter.CurveType.html"><see cref="CurveType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CurveType> GetCurveTypeArray(this JsonElement element, string propertyName) =>
            element.GetEnumArray<CurveType>(propertyName);

    /// <summary>
    /// <para>Deserializes an array of <see cref="CurveType"/> instances from a property of a <see cref="JsonProperty"/> instance if present.</para>
    /// <para><code>CurveType ::= enum[parent]/*[{propertyName}]/string()</code></para>
    /// <para><a href="Controls.IParameter.CurveType.html"><see cref="CurveType"/></a></para>
    /// </summary>
    /// <param name="element">Is the <see cref="JsonElement"/> instance to read the array from.</param>
    /// <param name="propertyName">Is the name of the wrapping element for the array to read, which defaults to the singular name of the array item with the last letter trimmed if it ends with "Array".</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CurveType>? TryGetCurveTypeArray(this JsonElement element, string propertyName) =>
            element.TryGetEnumArray<CurveType>(propertyName);

}
}
