/*
 * Extension methods that read RegistrationStatus values from JSON, and from XML elements or
 * attributes, as single values, lists or nullable optional forms. Each one is a one-line call to a
 * generic string-enum helper with RegistrationStatus as the type argument. The JSON class reads
 * either an element's own value or a named property. The XML class also handles prefixes: it
 * replaces a null defaultPrefix with "ns" and passes the caller's namespace manager through
 * unchanged.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using JsonElementExtensions = Torrinix.Text.Json.JsonElementExtensions;
using XmlAttributeExtensions = System.Xml.Serialization.XmlAttributeExtensions;
using XmlElementExtensions = System.Xml.Serialization.XmlElementExtensions;


#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Serialization of enums in Json and Xml
/// </summary>
public static class RegistrationStatusJsonSerializer
{

    /// <summary>
    /// Reads the enum from this element's own value rather than from a named property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegistrationStatus GetRegistrationStatus( this System.Text.Json.JsonElement element)
    {
        return element.GetStringEnum<RegistrationStatus>();
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegistrationStatus GetRegistrationStatus( this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetStringEnum<RegistrationStatus>( propertyName);
    }

    /// <summary>
    /// The nullable return keeps a null result distinct from Accepted, which is the enum's zero and
    /// default value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegistrationStatus? TryGetRegistrationStatus( this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetStringEnum<RegistrationStatus>( propertyName);
    }



    /// <summary>
    /// Treats this element itself as the array. The next overload reads the array under
    /// propertyName instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegistrationStatus> GetRegistrationStatusArray( this System.Text.Json.JsonElement element)
    {
        return element.GetStringEnumArray<RegistrationStatus>();
    }



    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegistrationStatus> GetRegistrationStatusArray( this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetStringEnumArray<RegistrationStatus>( propertyName);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegistrationStatus>? TryGetRegistrationStatusArray( this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetStringEnumArray<RegistrationStatus>( propertyName);
    }
}

/// <summary>
/// Serialization of enums in Json and Xml
/// </summary>
public static class RegistrationStatusXmlSerializer
{

    /// <summary>
    /// Parses this element's own content. The other element overloads look up a child named
    /// propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegistrationStatus GetRegistrationStatusFromElement( this XmlElement element)
    {
        return element.GetStringEnumFromElement<RegistrationStatus>();
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegistrationStatus GetRegistrationStatusFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // defaultPrefix is declared non-nullable, yet a null passed at runtime still falls back to
        // "ns". nsmgr gets no fallback and is forwarded exactly as given.
        return element.GetStringEnumFromElement<RegistrationStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegistrationStatus? TryGetRegistrationStatusFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromElement<RegistrationStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }



    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegistrationStatus> GetRegistrationStatusArrayFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromElement<RegistrationStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegistrationStatus>? TryGetRegistrationStatusArrayFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromElement<RegistrationStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }



    /// <summary>
    /// The attribute overloads read propertyName as an attribute of element rather than as a child
    /// element, with the same "ns" prefix fallback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegistrationStatus GetRegistrationStatusFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumFromAttribute<RegistrationStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegistrationStatus? TryGetRegistrationStatusFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromAttribute<RegistrationStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }



    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegistrationStatus> GetRegistrationStatusArrayFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromAttribute<RegistrationStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }


    /// <summary>
    /// Nullable list read from an attribute; the result is exactly what
    /// TryGetStringEnumArrayFromAttribute returns, including null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegistrationStatus>? TryGetRegistrationStatusArrayFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromAttribute<RegistrationStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }
}
