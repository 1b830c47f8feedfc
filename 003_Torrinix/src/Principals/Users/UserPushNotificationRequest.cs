/*
 * Pairs a required push notification with an optional list of data parameters, and reads and
 * writes that pair as JSON or XML. The record's internal constructors do the parsing. The two
 * static classes after it expose those constructors as extension methods, for reading a request, a
 * named child request, or an array of requests. The XML helpers fill in the prefix "ns" and the
 * element's default namespace manager when the caller gives none. Equality compares the
 * notification with Equals and the parameter list by its contents.
 */
using System.Collections.Immutable;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Providers.PushNotification;
using Torrinix.Text.Json;

using T = Torrinix.Providers.PushNotification.IPushNotification;

namespace Torrinix.Principals.Users;


/// <summary>
/// There is no base record here, so serialization and equality cover only the two properties below.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UserPushNotificationRequest")]
public sealed record UserPushNotificationRequest : IUserPushNotificationRequest
{
    readonly IReadOnlyList<IPushNotificationDataParam>? dataParams;
    readonly Torrinix.Providers.PushNotification.IPushNotification pushNotification;

    /// <summary>
    /// Data parameters are copied into an ImmutableArray so the caller's sequence cannot change
    /// them later; the notification is stored as given.
    /// </summary>
    public UserPushNotificationRequest(Torrinix.Providers.PushNotification.IPushNotification pushNotification,
        IEnumerable<IPushNotificationDataParam>? dataParams = null)
    {
        DataParams = dataParams?.ToImmutableArray();
        PushNotification = pushNotification;
    }


    /// <summary>
    /// The parameter list uses the Try getter, while the notification uses the plain getter,
    /// matching which property is nullable.
    /// </summary>
    internal UserPushNotificationRequest(JsonElement json)
    {
            DataParams = json.TryGetPushNotificationDataParamArray("dataParams");
            PushNotification = json.GetPushNotification("pushNotification");

    }


    /// <summary>
    /// Unlike the user record, both lookups here use the passed defaultPrefix.
    /// </summary>
    internal UserPushNotificationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
         DataParams =xmlElement.TryGetPushNotificationDataParamArrayFromElement("dataParams", defaultPrefix, nsmgr);
         PushNotification =xmlElement.GetPushNotificationFromElement("pushNotification", defaultPrefix, nsmgr);

    }


    /// <summary>
    /// Writes the two properties into whatever JSON object the caller has already opened; this
    /// method writes no start or end object.
    /// </summary>
    public void ToJson(
        Utf8JsonWriter writer)
    {

            writer.SafeWriteObjectArray("dataParams",DataParams);
            writer.WriteObject("pushNotification",PushNotification);

    }


    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute on this record.
        await writer.WriteStartElementAsync(null, "UserPushNotificationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }



    /// <summary>
    /// The record has no XML attributes, so this returns an already completed ValueTask. It is
    /// still called, so ToXmlAsync keeps the same attributes-then-elements sequence as other types.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }



    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
            // The parameters come before the notification, the same order ToJson uses.
            await writer.SafeWriteObjectArrayToElementAsync("dataParams",null,null,DataParams).ConfigureAwait(false);
            await writer.WriteObjectToElementAsync("pushNotification",null,null,PushNotification).ConfigureAwait(false);

    }



    [System.Text.Json.Serialization.JsonPropertyNameAttribute("dataParams")]
    [System.Xml.Serialization.XmlElementAttribute("dataParams")]
    public IReadOnlyList<IPushNotificationDataParam>? DataParams
    {
        get
        {
            return dataParams;
        }
        init
        {
            dataParams = value;
        }
    }



    [System.Text.Json.Serialization.JsonPropertyNameAttribute("pushNotification")]
    [System.Xml.Serialization.XmlElementAttribute("pushNotification")]
    public Torrinix.Providers.PushNotification.IPushNotification PushNotification
    {
        get
        {
            return pushNotification;
        }
        init
        {
            pushNotification = value;
        }
    }



    /// <summary>
    /// The two-argument Equals is object.Equals, which returns true when both notifications are
    /// null and otherwise calls the first one's Equals. The parameter list is compared by its
    /// contents, not by instance.
    /// </summary>
    public bool Equals(UserPushNotificationRequest? other)
    {
        if ((other is { } a && Equals(PushNotification, a.PushNotification)) && DataParams.AreSequenceEqual(a.DataParams))
        {
            return true;
        }
        return false;
    }

    public override int GetHashCode()
    {
        // A null notification adds 0 to the hash; the list hash is added on top.
        return (PushNotification?.GetHashCode() ?? 0) + DataParams.GetSequentalHashCode();
    }

}

/// <summary>
/// Extension methods that turn JSON into requests. The one-argument overload builds a request from
/// the element itself, and every other overload passes that method as the per-item reader to the
/// shared object and array helpers.
/// </summary>
public static class UserPushNotificationRequestJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRequest GetUserPushNotificationRequest(this JsonElement element)
        => new UserPushNotificationRequest(element);




    /// <summary>
    /// Reads the request stored under propertyName by handing the named child to the single-element
    /// reader.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRequest GetUserPushNotificationRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetUserPushNotificationRequest);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRequest TryGetUserPushNotificationRequest(this JsonElement element, string propertyName)
        =>  element.TryGetObject(propertyName, GetUserPushNotificationRequest);




    /// <summary>
    /// Applies the single-element reader to each item of the element.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRequest> GetUserPushNotificationRequestArray(this JsonElement element)
        => element.GetObjectArray(GetUserPushNotificationRequest);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRequest> GetUserPushNotificationRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetUserPushNotificationRequest);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRequest> TryGetUserPushNotificationRequestArray(this JsonElement element, string propertyName)
        =>  element.TryGetObjectArray(propertyName, GetUserPushNotificationRequest);

}


/// <summary>
/// XML counterparts of the JSON readers. Each fills in missing arguments before delegating, for
/// example a call with no prefix and no manager reads with prefix "ns" and
/// xmlElement.DefaultNamespaceManager().
/// </summary>
public static class UserPushNotificationRequestXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRequest GetUserPushNotificationRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new UserPushNotificationRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());



    /// <summary>
    /// The single-element reader is passed as the factory for the named child, so the child is
    /// parsed with the same prefix and manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRequest GetUserPushNotificationRequestFromElement(this XmlElement xmlElement,  string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName,defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationRequestFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRequest TryGetUserPushNotificationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        =>  xmlElement.TryGetObjectFromElement(propertyName,defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationRequestFromElement);



    /// <summary>
    /// Every item under propertyName is parsed with the same resolved prefix and namespace manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRequest> GetUserPushNotificationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName,defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationRequestFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRequest> TryGetUserPushNotificationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,  XmlNamespaceManager? nsmgr = null)
        =>  xmlElement.TryGetObjectArrayFromElement(propertyName,defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationRequestFromElement);

}
