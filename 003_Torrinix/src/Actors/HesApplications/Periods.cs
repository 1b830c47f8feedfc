namespace Torrinix.Actors.HesApplications;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

using Torrinix.Text.Json;

/// <summary>
/// JSON carries the member name as a string, not the number. Renaming a member changes what is
/// written and breaks reading of data that uses the old name.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum Periods : int
{
    /// <summary>
    /// The numbers fall into bands (0–5, 100–117, 200–222, 300–315) and are not ordered by length
    /// of period. For example, Every5minutes = 3 is greater than Every10minutes = 1. Compare by
    /// member, never by numeric value.
    /// </summary>
    Epoch = 0,
    Every10minutes = 1,
    Every15minutes = 2,
    Every5minutes = 3,
    Every60minutes = 4,
    Every20minutes = 5,
    /// <summary>
    /// Existing numbers must stay unchanged, because any stored or transmitted integer form depends
    /// on them. Add new members with unused numbers rather than renumbering.
    /// </summary>
    Every30minutes = 100,
    Every6hours = 101,
    Every24hours = 102,
    Every4hours = 103,
    KilowattHour = 104,
    KilowattParhour = 105,
    KilowattParMinute = 106,
    KilowattSquareHour = 107,
    KvahParhour = 108,
    KvahParminute = 109,
    Every1month = 110,
    KvarParminute = 111,
    KwParminute = 112,
    KwhParminute = 113,
    Second = 114,
    Every1quarter = 115,
    Every12hours = 116,
    Every1year = 117,
    DegreeDay = 200,
    Average = 201,
    North = 202,
    AlarmsPerEvent = 203,
    DemographicDays = 204,
    Activity = 205,
    Albedo = 206,
    Budget = 207,
    DaysPerEvent = 208,
    Reflectance = 209,
    RoadToDateDemographicDays = 210,
    Common = 211,
    ActivityIndex = 212,
    Vault = 213,
    Open = 214,
    Max = 215,
    Baseload = 216,
    Level = 217,
    Min = 218,
    Peak = 219,
    Every1day = 220,
    Every6minutes = 221,
    Every8hours = 222,
    Every45minutes = 300,
    Every1minute = 301,
    Every15seconds = 302,
    Every30seconds = 303,
    Every6seconds = 304,
    Every9minutes = 305,
    Every2hours = 306,
    Every2minutes = 307,
    Every3hours = 308,
    Every3minutes = 309,
    Every4minutes = 310,
    Every7hours = 311,
    Every7minutes = 312,
    Every8minutes = 313,
    Every9hours = 314,
    Every2seconds = 315,
}
public static class PeriodsJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods GetPeriods(this JsonElement element)
    {
        return element.GetStringEnum<Periods>();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods GetPeriods(this JsonElement element, string propertyName)
    {
        return element.GetStringEnum<Periods>(propertyName);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods? TryGetPeriods(this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnum<Periods>(propertyName);
    }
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
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Periods>? TryGetPeriodsArray(this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnumArray<Periods>(propertyName);
    }
}
public static class PeriodsXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods GetPeriodsFromElement(this XmlElement element)
    {
        // With no property name, the value is taken from this element itself rather than from a
        // named child.
        return element.GetStringEnumFromElement<Periods>();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods GetPeriodsFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // defaultPrefix is declared non-nullable, but a null is still replaced with "ns". That
        // prefix must be mapped in nsmgr for the lookup to resolve.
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
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods GetPeriodsFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // This reads an XML attribute rather than a child element, using the same name-to-member
        // mapping as the element readers.
        return element.GetStringEnumFromAttribute<Periods>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Periods? TryGetPeriodsFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromAttribute<Periods>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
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
