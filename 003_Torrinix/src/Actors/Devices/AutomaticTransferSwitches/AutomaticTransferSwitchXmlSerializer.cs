/*
 * Extension methods on XmlElement that build AutomaticTransferSwitch records, mirroring the JSON
 * readers. The first overload converts one element, and the others pass it as the converter to the
 * shared single, optional and array element helpers. Each overload resolves its optional arguments
 * the same way: "ns" stands in for a null prefix, and the element's DefaultNamespaceManager stands
 * in for a null manager.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

public static class AutomaticTransferSwitchXmlSerializer
{
    /// <summary>
    /// Calling this with no optional arguments equals passing "ns" and
    /// xmlElement.DefaultNamespaceManager(); an empty prefix is kept, since ?? replaces only null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch GetAutomaticTransferSwitchFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => new AutomaticTransferSwitch(xmlElement, 
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Prefix and manager are resolved here, before the helper runs, and handed to it together with
    /// the converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch GetAutomaticTransferSwitchFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAutomaticTransferSwitchFromElement);

    /// <summary>
    /// Unlike the overload above, the return type is nullable, so a result may be absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch? TryGetAutomaticTransferSwitchFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAutomaticTransferSwitchFromElement);

    /// <summary>
    /// Each matched element goes through the same converter, so every item is built exactly as a
    /// single read would build it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AutomaticTransferSwitch> GetAutomaticTransferSwitchArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAutomaticTransferSwitchFromElement);

    /// <summary>
    /// Nullable list return type, so the whole list may be absent rather than empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AutomaticTransferSwitch>? TryGetAutomaticTransferSwitchArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAutomaticTransferSwitchFromElement);
}
