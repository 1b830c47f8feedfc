/*
 * Extension methods turn a JsonElement into SetDeviceOwnerRequest values, either one at a time, by
 * property name, or as lists. The element overload calls the record's internal JsonElement
 * constructor, which reads "ownerId" as a Guid and "serialNumber" as a string. Every other
 * overload passes a lambda wrapping that overload to a Torrinix.Text.Json helper, so each list
 * item and named property is parsed by the same two reads. The Try overloads return nullable
 * values.
 */
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Text.Unicode;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class SetDeviceOwnerRequestJsonSerializer
{

    /// <summary>
    /// The element must be the request object itself, for example {"ownerId": &lt;guid&gt;,
    /// "serialNumber": "A1"}. The constructor's GetGuid and GetString calls look up those two
    /// property names on it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest GetSetDeviceOwnerRequest(this JsonElement element)
    {
        return new global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest(element);
    }

    /// <summary>
    /// GetObject finds propertyName on element, then parses the value it finds through the
    /// single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest GetSetDeviceOwnerRequest(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, json => global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequestJsonSerializer.GetSetDeviceOwnerRequest(json));
    }

    /// <summary>
    /// Same lookup through TryGetObject. The nullable return type means callers must handle null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest? TryGetSetDeviceOwnerRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, json => global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequestJsonSerializer.GetSetDeviceOwnerRequest(json));
    }
    /// <summary>
    /// Here element itself is the array. Each item becomes one SetDeviceOwnerRequest in the
    /// returned read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest> GetSetDeviceOwnerRequestArray(this JsonElement element)
    {
        return element.GetObjectArray(json => json.GetSetDeviceOwnerRequest());
    }

    /// <summary>
    /// The array sits under propertyName on element, not at element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest> GetSetDeviceOwnerRequestArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, json => global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequestJsonSerializer.GetSetDeviceOwnerRequest(json));
    }

    /// <summary>
    /// The nullable counterpart of the property-name array read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest>? TryGetSetDeviceOwnerRequestArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, json => global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequestJsonSerializer.GetSetDeviceOwnerRequest(json));
    }
}
