/*
 * Reads the Periods enum out of JSON and XML by passing every call on to the generic string-enum
 * helpers, with the type argument fixed to Periods so callers get typed extension methods.
 * PeriodsJsonSerializer works on a JsonElement, either the element itself or a named property of
 * it. PeriodsXmlSerializer works on an XmlElement's child elements or attributes, and resolves
 * names through the caller's prefix and namespace manager. Each shape comes in a Get form and a
 * Try form: Get returns a plain Periods or list, while Try returns a nullable one, so only Try
 * lets the caller see null. No state is kept, so the methods can be called in any order.
 */
namespace Torrinix.Actors.HesApplications;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

using Torrinix.Text.Json;

public static class PeriodsJsonSerializer
{
    /// <summary>
    /// Converts the element's own text, with no property lookup, for when the caller already holds
    /// the value itself, such as an item taken from an array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods GetPeriods(this JsonElement element)
    {
        return element.GetStringEnum<Periods>();
    }
    /// <summary>
    /// Looks up propertyName on the element and converts its text to Periods; the non-nullable
    /// result gives the caller no null to test.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods GetPeriods(this JsonElement element, string propertyName)
    {
        return element.GetStringEnum<Periods>(propertyName);
    }
    /// <summary>
    /// Does the same lookup as the named GetPeriods, but the nullable return lets a caller leave an
    /// optional field unset instead of forcing a value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods? TryGetPeriods(this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnum<Periods>(propertyName);
    }
    /// <summary>
    /// Treats the element itself as the array and converts each item into a read-only list of
    /// Periods.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Periods> GetPeriodsArray(this JsonElement element)
    {
        return element.GetStringEnumArray<Periods>();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Periods> GetPeriodsArray(this JsonElement element, string propertyName)
    {
        return element.GetStringEnumArray<Periods>(propertyName);
    }
    /// <summary>
    /// Nullable counterpart of the named array read, for an optional array property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Periods>? TryGetPeriodsArray(this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnumArray<Periods>(propertyName);
    }
}
public static class PeriodsXmlSerializer
{
    /// <summary>
    /// Unlike the other XML overloads, this takes no name, prefix or namespace manager, so it
    /// converts the element's own content.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods GetPeriodsFromElement(this XmlElement element)
    {
        return element.GetStringEnumFromElement<Periods>();
    }
    /// <summary>
    /// A null defaultPrefix is replaced by "ns" before the call, so null still works here even
    /// though the parameter is declared non-nullable. nsmgr is passed on unchanged and gets no
    /// default here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods GetPeriodsFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumFromElement<Periods>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods? TryGetPeriodsFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromElement<Periods>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Periods> GetPeriodsArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromElement<Periods>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Periods>? TryGetPeriodsArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromElement<Periods>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    /// <summary>
    /// Reads the value from an attribute named propertyName instead of a child element, using the
    /// same "ns" prefix fallback as the element overloads.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods GetPeriodsFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumFromAttribute<Periods>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods? TryGetPeriodsFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromAttribute<Periods>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    /// <summary>
    /// Returns a list of Periods read from the attribute named propertyName. The Try form below
    /// returns a nullable list instead.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Periods> GetPeriodsArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromAttribute<Periods>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Periods>? TryGetPeriodsArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromAttribute<Periods>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
