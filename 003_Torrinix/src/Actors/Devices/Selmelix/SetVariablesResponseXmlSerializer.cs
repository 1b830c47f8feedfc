/*
 * Reads SetVariablesResponse values out of XmlElement trees. Every method substitutes "ns" for a
 * null prefix and the element's DefaultNamespaceManager() for a null namespace manager. The
 * element-only overload constructs the value directly, and the property-name overloads hand it to
 * the Torrinix lookup helpers as the per-element factory.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

public static class SetVariablesResponseXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesResponse GetSetVariablesResponseFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Example: GetSetVariablesResponseFromElement(el, nsmgr: m) keeps m and fills in only the
        // prefix, which gives new SetVariablesResponse(el, "ns", m).
        return new SetVariablesResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesResponse GetSetVariablesResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetVariablesResponseFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesResponse TryGetSetVariablesResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetVariablesResponseFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesResponse> GetSetVariablesResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The array methods return a list whose entries are each built by the element-only
        // overload, acting as the factory for every matching child the helper finds.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetVariablesResponseFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesResponse> TryGetSetVariablesResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetVariablesResponseFromElement);
    }
}
