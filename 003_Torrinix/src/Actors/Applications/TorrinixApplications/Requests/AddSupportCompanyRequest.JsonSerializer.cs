/*
 * Extension methods turn a System.Text.Json JsonElement into AddSupportCompanyRequest values,
 * either one at a time, by property name, or as lists. Only the element overload builds an object,
 * through the type's JsonElement constructor. Every other overload hands a lambda that calls it to
 * a Torrinix.Text.Json lookup helper, so all paths end at that one constructor. The Try overloads
 * declare nullable results, which callers must check.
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

public static class AddSupportCompanyRequestJsonSerializer
{

    /// <summary>
    /// This is the base conversion every other method here funnels into. The element passed must be
    /// the request object itself, not a parent that holds it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest GetAddSupportCompanyRequest(this JsonElement element)
    {
        return new global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest(element);
    }

    /// <summary>
    /// In the property-name form, GetObject locates propertyName on element and converts the value
    /// it finds with the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest GetAddSupportCompanyRequest(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, json => global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequestJsonSerializer.GetAddSupportCompanyRequest(json));
    }

    /// <summary>
    /// Does the same lookup as the property-name Get overload but goes through TryGetObject, whose
    /// result is typed nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest? TryGetAddSupportCompanyRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, json => global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequestJsonSerializer.GetAddSupportCompanyRequest(json));
    }
    /// <summary>
    /// Here element itself must be the JSON array. GetObjectArray converts each item with the
    /// single-element overload and returns a read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest> GetAddSupportCompanyRequestArray(this JsonElement element)
    {
        return element.GetObjectArray(json => json.GetAddSupportCompanyRequest());
    }

    /// <summary>
    /// The array is read from the property propertyName on element rather than from element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest> GetAddSupportCompanyRequestArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, json => global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequestJsonSerializer.GetAddSupportCompanyRequest(json));
    }

    /// <summary>
    /// The nullable counterpart of the property-name array read. Callers must handle a null list,
    /// which the non-Try overload's return type rules out.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest>? TryGetAddSupportCompanyRequestArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, json => global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequestJsonSerializer.GetAddSupportCompanyRequest(json));
    }
}
