/*
 * Extension methods on XmlElement that read CommunicationState enum values out of XML, either from
 * child elements or from attributes, as single values or lists. Every method forwards directly to
 * a generic enum helper of the same shape, typed to CommunicationState. Each overload that takes a
 * prefix substitutes "ns" when defaultPrefix is null, while nsmgr is forwarded exactly as given.
 * Unlike ButtonXmlSerializer, no default namespace manager is built here, so the caller decides
 * which namespace the prefix maps to.
 */
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Components;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Provides XML serialization capability to the enum <see cref="CommunicationState" />
/// </summary>
public static class CommunicationStateXmlSerializer 
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CommunicationState GetCommunicationStateFromElement(this System.Xml.XmlElement element)
    {
        // This overload takes no property name, prefix or namespace manager, so the element passed
        // in must itself hold the value rather than a parent that contains it.
        return element.GetEnumFromElement<CommunicationState>();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CommunicationState GetCommunicationStateFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // The null-prefix fallback to "ns" matches the prefix ButtonXmlSerializer registers for
        // the 2030.5 namespace, but nsmgr is passed through even when null, so that mapping is not
        // created here.
        return element.GetEnumFromElement<CommunicationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CommunicationState? TryGetCommunicationStateFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // Unlike the Get form, this returns CommunicationState?, which gives the caller a null
        // case distinct from any enum member.
        return element.TryGetEnumFromElement<CommunicationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<CommunicationState> GetCommunicationStateArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // The list forms return IReadOnlyList<CommunicationState>, so callers cannot modify the
        // returned list through this type.
        return element.GetEnumArrayFromElement<CommunicationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<CommunicationState> TryGetCommunicationStateArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumArrayFromElement<CommunicationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CommunicationState GetCommunicationStateFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // The attribute forms take the same arguments as the element forms, but propertyName names
        // an attribute on the element instead of a child element.
        return element.GetEnumFromAttribute<CommunicationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CommunicationState? TryGetCommunicationStateFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // As with TryGetCommunicationStateFromElement, the nullable return separates this from
        // GetCommunicationStateFromAttribute, which always yields a CommunicationState.
        return element.TryGetEnumFromAttribute<CommunicationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<CommunicationState> GetCommunicationStateArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        return element.GetEnumArrayFromAttribute<CommunicationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<CommunicationState> TryGetCommunicationStateArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumArrayFromAttribute<CommunicationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
