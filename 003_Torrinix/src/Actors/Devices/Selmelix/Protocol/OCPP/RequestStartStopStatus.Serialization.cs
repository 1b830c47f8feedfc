/*
 * Parses RequestStartStopStatus values from JSON and XML. Each overload is a one-line call to a
 * generic string-enum helper with RequestStartStopStatus as the type argument. The Get forms
 * return the enum or a list, and the Try forms return nullable results. XML reads can target a
 * child element or an attribute. Each XML overload that takes a prefix replaces a null
 * defaultPrefix with "ns" and forwards nsmgr unchanged, without building a default manager.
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
public static class RequestStartStopStatusJsonSerializer
{

    /// <summary>
    /// Uses the element's own value, which suits an element that is already in hand, such as an
    /// item taken from an array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartStopStatus GetRequestStartStopStatus( this System.Text.Json.JsonElement element)
    {
        return element.GetStringEnum<RequestStartStopStatus>();
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartStopStatus GetRequestStartStopStatus( this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetStringEnum<RequestStartStopStatus>( propertyName);
    }

    /// <summary>
    /// Returns RequestStartStopStatus? so that a null result stays distinct from Accepted, which is
    /// the enum's zero value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartStopStatus? TryGetRequestStartStopStatus( this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetStringEnum<RequestStartStopStatus>( propertyName);
    }



    /// <summary>
    /// Treats this element itself as the JSON array, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStartStopStatus> GetRequestStartStopStatusArray( this System.Text.Json.JsonElement element)
    {
        return element.GetStringEnumArray<RequestStartStopStatus>();
    }



    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStartStopStatus> GetRequestStartStopStatusArray( this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetStringEnumArray<RequestStartStopStatus>( propertyName);
    }


    /// <summary>
    /// The result is exactly what TryGetStringEnumArray returns for propertyName, including null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStartStopStatus>? TryGetRequestStartStopStatusArray( this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetStringEnumArray<RequestStartStopStatus>( propertyName);
    }
}

/// <summary>
/// Serialization of enums in Json and Xml
/// </summary>
public static class RequestStartStopStatusXmlSerializer
{

    /// <summary>
    /// Parses this element's own content, with no prefix or namespace manager involved.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartStopStatus GetRequestStartStopStatusFromElement( this XmlElement element)
    {
        return element.GetStringEnumFromElement<RequestStartStopStatus>();
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartStopStatus GetRequestStartStopStatusFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // A null defaultPrefix, still possible despite the non-nullable declaration, becomes "ns"
        // before the lookup. No default manager is built here, so the prefix is resolved only
        // through the nsmgr passed in.
        return element.GetStringEnumFromElement<RequestStartStopStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartStopStatus? TryGetRequestStartStopStatusFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromElement<RequestStartStopStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }



    /// <summary>
    /// List form of the child-element read, with the same prefix fallback and nsmgr passed through
    /// as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStartStopStatus> GetRequestStartStopStatusArrayFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromElement<RequestStartStopStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStartStopStatus>? TryGetRequestStartStopStatusArrayFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromElement<RequestStartStopStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }



    /// <summary>
    /// Reads propertyName as an attribute on element rather than as a child element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartStopStatus GetRequestStartStopStatusFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumFromAttribute<RequestStartStopStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartStopStatus? TryGetRequestStartStopStatusFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromAttribute<RequestStartStopStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }



    /// <summary>
    /// Attribute counterpart of GetRequestStartStopStatusArrayFromElement, with identical prefix
    /// handling.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStartStopStatus> GetRequestStartStopStatusArrayFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromAttribute<RequestStartStopStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }


    /// <summary>
    /// Nullable list read from an attribute; the result is exactly what the helper returns,
    /// including null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStartStopStatus>? TryGetRequestStartStopStatusArrayFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromAttribute<RequestStartStopStatus>( propertyName, 
                    (defaultPrefix ?? "ns"),
                    nsmgr);
    }
}
