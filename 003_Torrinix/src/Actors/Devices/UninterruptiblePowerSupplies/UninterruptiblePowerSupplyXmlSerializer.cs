/*
 * Extension methods that read UninterruptiblePowerSupply records, singly or as lists, from an
 * XmlElement. Each method first replaces a null prefix with ns and a null namespace manager with
 * the element's default one. The element-only overload calls the internal XML constructor, and the
 * named and array overloads pass it as the factory to shared helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

public static class UninterruptiblePowerSupplyXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupply GetUninterruptiblePowerSupplyFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // For example, calling with only the element passes ns and
        // xmlElement.DefaultNamespaceManager() to the constructor, so it never sees a null prefix
        // or manager.
        return new UninterruptiblePowerSupply(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupply GetUninterruptiblePowerSupplyFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // propertyName is non-nullable in this overload, whereas the TryGet and array forms accept
        // null.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetUninterruptiblePowerSupplyFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupply TryGetUninterruptiblePowerSupplyFromElement(this XmlElement xmlElement,
        string? propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // This differs from the Get form only in the helper it calls, and the defaults are
        // resolved in the same way.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUninterruptiblePowerSupplyFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupply> GetUninterruptiblePowerSupplyArrayFromElement(
        this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Defaults are resolved once per call and handed to the helper, together with the
        // single-element overload as the factory.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUninterruptiblePowerSupplyFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupply> TryGetUninterruptiblePowerSupplyArrayFromElement(
        this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUninterruptiblePowerSupplyFromElement);
    }
}
