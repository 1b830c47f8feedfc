/*
 * Extension readers that build GetVariablesResponse values from XML elements, one at a time or as
 * lists. Every overload uses the same fallbacks for a missing prefix or namespace manager before
 * calling anything else. The overload that takes no property name constructs the record directly
 * from the element it is given. The remaining overloads pass that overload as a converter,
 * together with the resolved prefix and manager, to the shared GetObjectFromElement,
 * TryGetObjectFromElement, GetObjectArrayFromElement or TryGetObjectArrayFromElement helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

public static class GetVariablesResponseXmlSerializer
{
    /// <summary>
    /// A null prefix falls back to "ns" and a null manager to the
    /// element's default namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesResponse GetGetVariablesResponseFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The prefix and manager are resolved here before the helper call, so the helper receives the
    /// same non-null values the element-only overload would compute.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesResponse GetGetVariablesResponseFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetVariablesResponseFromElement);

    /// <summary>
    /// Differs from the overload above only in calling the Try helper and returning a nullable
    /// result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesResponse? TryGetGetVariablesResponseFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetVariablesResponseFromElement);


    /// <summary>
    /// Same fallbacks as above. The result is a list built by applying the element-only overload as
    /// the converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesResponse> GetGetVariablesResponseArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetVariablesResponseFromElement);


    /// <summary>
    /// Nullable counterpart of the array reader above, using the same prefix, manager and
    /// converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesResponse>? TryGetGetVariablesResponseArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetVariablesResponseFromElement);
}
