/*
 * Adds extension methods that build AllocateSigningAuthorityRequest objects from JSON or XML,
 * either one at a time or as lists, and either from the element itself or from a named property or
 * child. Every path ends in a constructor of AllocateSigningAuthorityRequest. The JSON overloads
 * pass the parameterless GetAllocateSigningAuthorityRequest as the converter to the GetObject,
 * TryGetObject, GetObjectArray and TryGetObjectArray helpers. The XML overloads pass the element
 * overload GetAllocateSigningAuthorityRequestFromElement to their helpers in the same way. Before
 * any XML lookup, each XML method replaces a missing prefix with "ns" and a missing namespace
 * manager with one built for the IEEE 2030.5 namespace, so the helpers and the constructor get a
 * non-null prefix and manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class AllocateSigningAuthorityRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityRequest GetAllocateSigningAuthorityRequest(this JsonElement element)
    {
        // The element goes to the constructor unchanged; the other JSON overloads reach this
        // method only after they have picked out a property value or an array item.
        return new AllocateSigningAuthorityRequest(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityRequest GetAllocateSigningAuthorityRequest(this JsonElement element,
        string propertyName)
    {
        // GetObject does the lookup of propertyName; this static lambda captures nothing and only
        // converts the value that the lookup finds.
        return element.GetObject(propertyName, static ele => ele.GetAllocateSigningAuthorityRequest());
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityRequest? TryGetAllocateSigningAuthorityRequest(this JsonElement element,
        string propertyName)
    {
        // The return type is nullable, so callers must handle a null coming back from
        // TryGetObject.
        return element.TryGetObject(propertyName, static ele => ele.GetAllocateSigningAuthorityRequest());
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityRequest> GetAllocateSigningAuthorityRequestArray(
        this JsonElement element)
    {
        // Each item of the array in the element is converted by the single-object overload, and
        // the result comes back as a read-only list.
        return element.GetObjectArray(static ele => ele.GetAllocateSigningAuthorityRequest());
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityRequest> GetAllocateSigningAuthorityRequestArray(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName, static ele => ele.GetAllocateSigningAuthorityRequest());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityRequest>? TryGetAllocateSigningAuthorityRequestArray(
        this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static ele => ele.GetAllocateSigningAuthorityRequest());
    }
}

public static class AllocateSigningAuthorityRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityRequest GetAllocateSigningAuthorityRequestFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The prefix must be set before the next line because the default namespace manager is
        // created from this prefix together with the 2030.5 namespace.
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix, "urn:ieee:std:2030.5:ns");
        return new AllocateSigningAuthorityRequest(xmlElement, defaultPrefix, nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityRequest GetAllocateSigningAuthorityRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix, "urn:ieee:std:2030.5:ns");

        // The element overload is passed as a method group, so the child found under propertyName
        // is parsed with the same prefix and manager that were filled in here.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr,
            GetAllocateSigningAuthorityRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityRequest? TryGetAllocateSigningAuthorityRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix, "urn:ieee:std:2030.5:ns");

        // Same as above, but the result type is nullable and callers must allow for null.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr,
            GetAllocateSigningAuthorityRequestFromElement);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityRequest> GetAllocateSigningAuthorityRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix, "urn:ieee:std:2030.5:ns");
        // Each child found under propertyName becomes one request through the element overload,
        // and the requests are returned as a read-only list.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr,
            GetAllocateSigningAuthorityRequestFromElement);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityRequest>? TryGetAllocateSigningAuthorityRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix, "urn:ieee:std:2030.5:ns");

        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr,
            GetAllocateSigningAuthorityRequestFromElement);
    }
}
