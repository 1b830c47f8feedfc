/*
 * Every path ends in the internal SelmelixAlterGridStateRequest XML constructor. The element-only
 * overload calls it directly. The four property-name methods pass that overload as a factory to
 * GetObjectFromElement, TryGetObjectFromElement, GetObjectArrayFromElement or
 * TryGetObjectArrayFromElement, which locate the named child or children. The Get and TryGet pairs
 * take the same arguments and differ only in the helper they call, so those helpers decide what
 * happens when a property is missing.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Extension methods that read SelmelixAlterGridStateRequest values from XML elements, filling in
/// the "ns" prefix and the element's default namespace manager when the caller passes null.
/// </summary>
public static class SelmelixAlterGridStateRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateRequest GetSelmelixAlterGridStateRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The null checks also run here, not only in the callers, so calling this overload on its
        // own with no prefix or manager still uses "ns" and the element's default namespace
        // manager.
        return new SelmelixAlterGridStateRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateRequest GetSelmelixAlterGridStateRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixAlterGridStateRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateRequest TryGetSelmelixAlterGridStateRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixAlterGridStateRequestFromElement);
    }

    /// <summary>
    /// The array forms return an IReadOnlyList that the helper builds by applying the element-only
    /// overload to each matching child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateRequest> GetSelmelixAlterGridStateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixAlterGridStateRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateRequest> TryGetSelmelixAlterGridStateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixAlterGridStateRequestFromElement);
    }
}
