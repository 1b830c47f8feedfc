/*
 * Reads GetVariableData values out of XmlElement trees. Each method first replaces a null prefix
 * with "ns" and a null namespace manager with the element's DefaultNamespaceManager(). It then
 * either constructs the value directly or passes GetGetVariableDataFromElement to a lookup helper
 * as the per-element factory. The Get and TryGet pairs take the same arguments and differ only in
 * which helper they call.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

public static class GetVariableDataXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableData GetGetVariableDataFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Example: GetGetVariableDataFromElement(el) with no other arguments becomes new
        // GetVariableData(el, "ns", el.DefaultNamespaceManager()). DefaultNamespaceManager is
        // called only when nsmgr is null.
        return new GetVariableData(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableData GetGetVariableDataFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The three-parameter overload above is passed as the factory that the helper applies to
        // the element it finds under propertyName, together with the already resolved prefix and
        // manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetVariableDataFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableData TryGetGetVariableDataFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetVariableDataFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableData> GetGetVariableDataArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetVariableDataFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableData> TryGetGetVariableDataArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetVariableDataFromElement);
    }
}
