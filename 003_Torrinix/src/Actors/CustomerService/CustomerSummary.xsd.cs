/*
 * Provides extension methods that turn a JSON element or an XML element into BadRequestResponse
 * objects, one at a time or as lists, either from the element itself or from a named child. Every
 * overload that takes a property name hands the work to a shared Torrinix helper and passes it the
 * single-element parser as a method group. The parsing of one object therefore lives in the
 * BadRequestResponse constructors, and these classes only locate the element. On the XML side, a
 * missing prefix becomes ns and a missing namespace manager becomes one for the IEEE 2030.5
 * namespace.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Xml;
using System.Runtime.CompilerServices;
using AsyncXmlElementExtensions = System.Xml.Serialization.AsyncXmlElementExtensions;
using JsonElementExtensions = Torrinix.Text.Json.JsonElementExtensions;
using XmlElementExtensions = System.Xml.Serialization.XmlElementExtensions;
using XmlSerializationExtensions = System.Xml.XmlSerializationExtensions;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Immutable;
using String = System.String;

namespace Torrinix.Actors.CustomerService;

#region Json

/// <summary>
/// JSON entry points; each one ends in the BadRequestResponse constructor that takes a JsonElement.
/// </summary>
public static class BadRequestResponseJsonSerializer
{
    /// <summary>
    /// Always builds a new object from the element as given, so the result is never null even
    /// though the return type allows it.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static BadRequestResponse? GetBadRequestResponse (this JsonElement element) => 
        new BadRequestResponse (element);
    
    /// <summary>
    /// Looks up the child named propertyName through GetObject and parses it with the overload
    /// above.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static BadRequestResponse? GetBadRequestResponse (this JsonElement element, string propertyName) => 
        element.GetObject (propertyName, GetBadRequestResponse);
    
    /// <summary>
    /// Differs from the Get overload above only in calling TryGetObject instead of GetObject; what
    /// happens when the property is missing is decided by those helpers.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static BadRequestResponse? TryGetBadRequestResponse (this JsonElement element, string propertyName) =>
        element.TryGetObject (propertyName, GetBadRequestResponse); 
        
    /// <summary>
    /// Maps the items of this array element through GetBadRequestResponse by way of GetObjectArray;
    /// the two overloads below do the same for a named child, through GetObjectArray or
    /// TryGetObjectArray.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BadRequestResponse?> GetBadRequestResponseArray (this JsonElement element) => 
        element.GetObjectArray (GetBadRequestResponse);
    
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BadRequestResponse?> GetBadRequestResponseArray (
        this JsonElement element,
        string propertyName) => 
            element.GetObjectArray (propertyName, GetBadRequestResponse);
    
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BadRequestResponse?> TryGetBadRequestResponseArray (
        this JsonElement element,
        string propertyName) => 
            element.TryGetObjectArray (propertyName, GetBadRequestResponse);
}

#endregion

#region Xml

/// <summary>
/// XML entry points; every overload fills in the same defaults, so an element read through any of
/// them is looked up under prefix ns unless the caller names another prefix.
/// </summary>
public static class BadRequestResponseXmlSerializer
{
    /// <summary>
    /// Passes the element itself to the BadRequestResponse constructor. A caller that supplies a
    /// namespace manager but no prefix still gets prefix ns, paired with that manager. When both
    /// arguments are null, DefaultNamespaceManager binds ns to the 2030.5 namespace.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static BadRequestResponse? GetBadRequestResponseFromElement (
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => 
            new BadRequestResponse (
                xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns")
            );
    
    /// <summary>
    /// Finds the child named propertyName through GetObjectFromElement, using the resolved prefix
    /// and manager, and parses it with GetBadRequestResponseFromElement.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static BadRequestResponse? GetBadRequestResponseFromElement (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => 
            xmlElement.GetObjectFromElement (
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
                GetBadRequestResponseFromElement
            );
    
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static BadRequestResponse? TryGetBadRequestResponseFromElement (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => 
            xmlElement.TryGetObjectFromElement (
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
                GetBadRequestResponseFromElement
            );
    
    /// <summary>
    /// The array and Try variants fill in the defaults the same way and differ only in which list
    /// or Try helper receives the parser.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BadRequestResponse?> GetBadRequestResponseArrayFromElement (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => 
            xmlElement.GetObjectArrayFromElement (
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
                GetBadRequestResponseFromElement
            );

    [MethodImpl (MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<BadRequestResponse?> TryGetBadRequestResponseArrayFromElement (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => 
            xmlElement.TryGetObjectArrayFromElement (
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
                GetBadRequestResponseFromElement
            );
}

#endregion
