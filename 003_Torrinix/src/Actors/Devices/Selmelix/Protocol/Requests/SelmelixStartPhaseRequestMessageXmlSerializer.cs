/*
 * Reads SelmelixStartPhaseRequestMessage values from XmlElement nodes. Each method turns a null
 * defaultPrefix into "ns", and a null namespace manager into one built by DefaultNamespaceManager
 * that maps "ns" to urn:ieee:std:2030.5:ns. The single-element reader passes these to the internal
 * constructor, which uses the same prefix and manager for both the nested "request" payload and
 * the base fields. The other methods hand that reader to generic element helpers.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixStartPhaseRequestMessageXmlSerializer
{
    /// <summary>
    /// Example: called as el.GetSelmelixStartPhaseRequestMessageFromElement(), the constructor gets
    /// prefix "ns" and a new manager. Called with "p" and the caller's own manager, both pass
    /// through unchanged and no "ns" binding is added.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequestMessage GetSelmelixStartPhaseRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => new SelmelixStartPhaseRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequestMessage GetSelmelixStartPhaseRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseRequestMessageFromElement);

    /// <summary>
    /// Uses the same defaulting as the Get overload. The lookup goes through
    /// TryGetObjectFromElement, and the declared result is nullable.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequestMessage? TryGetSelmelixStartPhaseRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseRequestMessageFromElement);

    /// <summary>
    /// Each item in the array is read through the single-element reader, so every payload is read
    /// with the resolved prefix and manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixStartPhaseRequestMessage> GetSelmelixStartPhaseRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseRequestMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixStartPhaseRequestMessage> TryGetSelmelixStartPhaseRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartPhaseRequestMessageFromElement);
}
