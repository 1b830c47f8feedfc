/*
 * Extension methods that read RemoveFromRoleRequestMessage values out of XML elements. Every
 * overload first resolves its defaults: a null prefix becomes "ns", and a null namespace manager
 * becomes one built from the element with "ns" and the 2030.5 namespace URI. The single-element
 * overload then calls the internal XML constructor. The rest give it to an XmlElementExtensions
 * helper as the parser for each matched element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support.Requests;

public static class RemoveFromRoleRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
    {
        return new RemoveFromRoleRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
    {
        // The single-element overload is passed as a method group, so named children and array
        // items go through the same constructor path.
        return XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage TryGetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
    {
        return XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
    {
        return XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage> TryGetRemoveFromRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
    {
        // Defaults are resolved exactly as in the non-Try counterpart, so the two differ only in
        // the helper they call.
        return XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
    }
}
