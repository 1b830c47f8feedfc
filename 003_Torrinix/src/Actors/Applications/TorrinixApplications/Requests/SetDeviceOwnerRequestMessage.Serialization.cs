/*
 * Gives SetDeviceOwnerRequestMessage matching read entry points for both formats: one static class
 * of JsonElement extensions and one of XmlElement extensions. Each class has a base method that
 * calls the matching internal constructor of SetDeviceOwnerRequestMessage. Its property, Try and
 * array overloads pass that base method to the shared Torrinix helpers as the factory for every
 * element or node they select. On the XML side, a missing prefix becomes "ns", and a missing
 * namespace manager is obtained from the element with "ns" bound to urn:ieee:std:2030.5:ns. As a
 * result, callers that pass only an element and a name read the standard namespace.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// JSON entry points. None of them write JSON, and none check what kind of element they were given
/// before the constructor or helper reads it.
/// </summary>
public static class SetDeviceOwnerRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerRequestMessage GetSetDeviceOwnerRequestMessage(this System.Text.Json.JsonElement element)
    {
        // All JSON reading for this type goes through this call, so the constructor's handling of
        // missing or malformed fields applies to every overload below.
        return new SetDeviceOwnerRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerRequestMessage GetSetDeviceOwnerRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // The static lambda captures nothing. What happens when propertyName is absent is up to
        // GetObject.
        return Torrinix.Text.Json.JsonElementExtensions.GetObject<SetDeviceOwnerRequestMessage>(
            element: element,
            propertyName: propertyName,
            allocator: static element => element.GetSetDeviceOwnerRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerRequestMessage? TryGetSetDeviceOwnerRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Passing the nullable type as the type argument lets TryGetObject return null into this
        // method's nullable result.
        return Torrinix.Text.Json.JsonElementExtensions.TryGetObject<SetDeviceOwnerRequestMessage?>(
            element: element,
            propertyName: propertyName,
            allocator: static element => element.GetSetDeviceOwnerRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDeviceOwnerRequestMessage> GetSetDeviceOwnerRequestMessageArray(this System.Text.Json.JsonElement element)
    {
        // This overload treats the element itself as the array, while the next overload first
        // looks up propertyName.
        return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<SetDeviceOwnerRequestMessage>(element,
            static element => element.GetSetDeviceOwnerRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDeviceOwnerRequestMessage> GetSetDeviceOwnerRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<SetDeviceOwnerRequestMessage>(
            element: element,
            propertyName: propertyName,
            allocator: static element => element.GetSetDeviceOwnerRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDeviceOwnerRequestMessage>? TryGetSetDeviceOwnerRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<SetDeviceOwnerRequestMessage>(
            element: element,
            propertyName: propertyName,
            allocator: static element => element.GetSetDeviceOwnerRequestMessage());
    }
}

/// <summary>
/// XML entry points. They mirror the JSON class but also carry a prefix and a namespace manager
/// through to the constructor.
/// </summary>
public static class SetDeviceOwnerRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerRequestMessage GetSetDeviceOwnerRequestMessageFromElement(
        this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Only null selects the defaults, so an empty prefix is passed as given. A default manager
        // is requested from xmlElement on each call that does not supply one.
        return new SetDeviceOwnerRequestMessage(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerRequestMessage GetSetDeviceOwnerRequestMessageFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved against the outer element before GetObjectFromElement looks
        // for the child named propertyName. The base method is then the factory that the helper
        // uses.
        return xmlElement.GetObjectFromElement<SetDeviceOwnerRequestMessage>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSetDeviceOwnerRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerRequestMessage? TryGetSetDeviceOwnerRequestMessageFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement<SetDeviceOwnerRequestMessage>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSetDeviceOwnerRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDeviceOwnerRequestMessage> GetSetDeviceOwnerRequestMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement<SetDeviceOwnerRequestMessage>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSetDeviceOwnerRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDeviceOwnerRequestMessage>? TryGetSetDeviceOwnerRequestMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement<SetDeviceOwnerRequestMessage>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSetDeviceOwnerRequestMessageFromElement);
    }
}
