/*
 * Extension methods that build SelmelixResetRequestMessage values from JSON or XML. Each source
 * can be the element itself, a named property or child, or a list of them. The JSON class hands
 * static constructor lambdas to the GetObject family of helpers. The XML class uses the
 * FromElement helpers with its own element-level overload as the allocator, defaulting the prefix
 * to "ns" and the namespace manager to one built for "urn:ieee:std:2030.5:ns". The message's JSON
 * and XML constructors are internal, so code outside the assembly reads requests through these
 * methods.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixResetRequestMessageJsonSerializer
{
    

    /// <summary>
    /// Reads the request from element itself; use it when element already is the request object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixResetRequestMessage GetSelmelixResetRequestMessage(this System.Text.Json.JsonElement element)
    {
        return new SelmelixResetRequestMessage(element);
    }

    /// <summary>
    /// Looks up propertyName and builds the request from its value. The static lambda captures
    /// nothing, so no closure is allocated per call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixResetRequestMessage GetSelmelixResetRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, static e => new SelmelixResetRequestMessage(e));
    }

    /// <summary>
    /// Nullable counterpart of the named read; callers must check for null before using the result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixResetRequestMessage? TryGetSelmelixResetRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static e => new SelmelixResetRequestMessage(e));
    }

    /// <summary>
    /// element itself must be the array here, unlike the overload below, which first looks up a
    /// property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixResetRequestMessage> GetSelmelixResetRequestMessageArray(this System.Text.Json.JsonElement element)
    {
        return element.GetObjectArray(static e => new SelmelixResetRequestMessage(e));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixResetRequestMessage> GetSelmelixResetRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static e => new SelmelixResetRequestMessage(e));
    }

    /// <summary>
    /// Nullable list read from propertyName, for callers that can proceed without it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixResetRequestMessage>? TryGetSelmelixResetRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static e => new SelmelixResetRequestMessage(e));
    }

}

public static class SelmelixResetRequestMessageXmlSerializer
{

    /// <summary>
    /// A null defaultPrefix becomes "ns", and a null nsmgr is replaced by
    /// DefaultNamespaceManager(xmlElement) for "ns" and the namespace URI. The defaults are
    /// resolved one by one, so supplying one still gets the other default. The constructor then
    /// reads the "request" child with these values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixResetRequestMessage GetSelmelixResetRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return new Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixResetRequestMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Finds the child named propertyName and passes the element-level overload above as the
    /// allocator. A nested request is therefore built by the same code as a direct call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixResetRequestMessage GetSelmelixResetRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetSelmelixResetRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixResetRequestMessage? TryGetSelmelixResetRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetSelmelixResetRequestMessageFromElement);
    }

    /// <summary>
    /// List read from the child named propertyName, using the same allocator and defaults as the
    /// single reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixResetRequestMessage> GetSelmelixResetRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetSelmelixResetRequestMessageFromElement);
    }

    /// <summary>
    /// Nullable list read; the result must be checked before use.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixResetRequestMessage>? TryGetSelmelixResetRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetSelmelixResetRequestMessageFromElement);
    }

}
