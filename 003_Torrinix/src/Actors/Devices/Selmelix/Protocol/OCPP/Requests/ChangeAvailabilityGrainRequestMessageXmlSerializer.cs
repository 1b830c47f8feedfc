/*
 * Extension methods on XmlElement that read change-availability grain request records. Each
 * overload replaces a null prefix with "ns" and a null namespace manager with one built from the
 * element by DefaultNamespaceManager. It then either builds the record directly or hands the
 * resolved values and the single-element reader to a generic helper. Because defaults are resolved
 * here, callers may leave out both optional arguments.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

#nullable enable

public static class ChangeAvailabilityGrainRequestMessageXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityGrainRequestMessage GetChangeAvailabilityGrainRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Example: with no optional arguments the record is built with prefix "ns" and a manager
        // made from this element. A caller-supplied prefix such as "p" passes through unchanged.
        return new ChangeAvailabilityGrainRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityGrainRequestMessage GetChangeAvailabilityGrainRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The converter is the single-element overload above. The resolved prefix and manager go
        // to the helper along with it, so its own null checks have nothing left to replace.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetChangeAvailabilityGrainRequestMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityGrainRequestMessage TryGetChangeAvailabilityGrainRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Matches the Get form except for the helper it calls.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetChangeAvailabilityGrainRequestMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityGrainRequestMessage> GetChangeAvailabilityGrainRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Array form: the helper gets the same converter and the same resolved prefix and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetChangeAvailabilityGrainRequestMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityGrainRequestMessage> TryGetChangeAvailabilityGrainRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try variant of the array read, with defaults resolved the same way.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetChangeAvailabilityGrainRequestMessageFromElement);
    }
    
}
